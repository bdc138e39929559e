namespace City.CaseManager
{
    partial class FormCreateTable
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
            this.label1 = new System.Windows.Forms.Label();
            this.radioEvent = new System.Windows.Forms.RadioButton();
            this.radioCase = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxAlias = new System.Windows.Forms.TextBox();
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Info;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3);
            this.label1.Size = new System.Drawing.Size(413, 33);
            this.label1.TabIndex = 0;
            this.label1.Text = "仅建立基础表和必要字段，额外的字段需在 SQL 查询分析器或 Navicat 等工具中进行添加和维护。";
            // 
            // radioEvent
            // 
            this.radioEvent.AutoSize = true;
            this.radioEvent.Checked = true;
            this.radioEvent.Location = new System.Drawing.Point(12, 58);
            this.radioEvent.Name = "radioEvent";
            this.radioEvent.Size = new System.Drawing.Size(83, 16);
            this.radioEvent.TabIndex = 1;
            this.radioEvent.TabStop = true;
            this.radioEvent.Text = "创建事件表";
            this.radioEvent.UseVisualStyleBackColor = true;
            // 
            // radioCase
            // 
            this.radioCase.AutoSize = true;
            this.radioCase.Location = new System.Drawing.Point(12, 85);
            this.radioCase.Name = "radioCase";
            this.radioCase.Size = new System.Drawing.Size(83, 16);
            this.radioCase.TabIndex = 4;
            this.radioCase.Text = "创建工单表";
            this.radioCase.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(129, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "表名：";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(176, 57);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(249, 21);
            this.textBoxName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(129, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "别名：";
            // 
            // textBoxAlias
            // 
            this.textBoxAlias.Location = new System.Drawing.Point(176, 84);
            this.textBoxAlias.Name = "textBoxAlias";
            this.textBoxAlias.Size = new System.Drawing.Size(249, 21);
            this.textBoxAlias.TabIndex = 6;
            // 
            // iOK
            // 
            this.iOK.Location = new System.Drawing.Point(269, 132);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 7;
            this.iOK.Text = "确定";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // iCancel
            // 
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(350, 132);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 8;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // FormCreateTable
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(437, 167);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.textBoxAlias);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.radioCase);
            this.Controls.Add(this.radioEvent);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormCreateTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "建表";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioEvent;
        private System.Windows.Forms.RadioButton radioCase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxAlias;
        private System.Windows.Forms.Button iOK;
        private System.Windows.Forms.Button iCancel;
    }
}
