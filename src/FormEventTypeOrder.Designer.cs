namespace City.CaseManager
{
    partial class FormEventTypeOrder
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
            this.listBoxEventTypes = new System.Windows.Forms.ListBox();
            this.iMoveUp = new System.Windows.Forms.Button();
            this.iMoveDown = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.iOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBoxEventTypes
            // 
            this.listBoxEventTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxEventTypes.FormattingEnabled = true;
            this.listBoxEventTypes.IntegralHeight = false;
            this.listBoxEventTypes.ItemHeight = 12;
            this.listBoxEventTypes.Location = new System.Drawing.Point(12, 12);
            this.listBoxEventTypes.Name = "listBoxEventTypes";
            this.listBoxEventTypes.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxEventTypes.Size = new System.Drawing.Size(213, 316);
            this.listBoxEventTypes.TabIndex = 0;
            // 
            // iMoveUp
            // 
            this.iMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iMoveUp.Location = new System.Drawing.Point(231, 12);
            this.iMoveUp.Name = "iMoveUp";
            this.iMoveUp.Size = new System.Drawing.Size(75, 23);
            this.iMoveUp.TabIndex = 1;
            this.iMoveUp.Text = "上移";
            this.iMoveUp.UseVisualStyleBackColor = true;
            this.iMoveUp.Click += new System.EventHandler(this.iMoveUp_Click);
            // 
            // iMoveDown
            // 
            this.iMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iMoveDown.Location = new System.Drawing.Point(231, 41);
            this.iMoveDown.Name = "iMoveDown";
            this.iMoveDown.Size = new System.Drawing.Size(75, 23);
            this.iMoveDown.TabIndex = 1;
            this.iMoveDown.Text = "下移";
            this.iMoveDown.UseVisualStyleBackColor = true;
            this.iMoveDown.Click += new System.EventHandler(this.iMoveDown_Click);
            // 
            // iCancel
            // 
            this.iCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iCancel.Location = new System.Drawing.Point(231, 305);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 1;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // iOK
            // 
            this.iOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iOK.Location = new System.Drawing.Point(231, 276);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 1;
            this.iOK.Text = "保存";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(231, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "可多选";
            // 
            // FormEventTypeOrder
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(318, 338);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iMoveDown);
            this.Controls.Add(this.iMoveUp);
            this.Controls.Add(this.listBoxEventTypes);
            this.MaximizeBox = false;
            this.Name = "FormEventTypeOrder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "调整顺序";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox listBoxEventTypes;
        private System.Windows.Forms.Button iMoveUp;
        private System.Windows.Forms.Button iMoveDown;
        private System.Windows.Forms.Button iCancel;
        private System.Windows.Forms.Button iOK;
        private System.Windows.Forms.Label label1;
    }
}
