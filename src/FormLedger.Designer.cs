namespace City.CaseManager
{
    partial class FormLedger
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.iListFields = new System.Windows.Forms.Button();
            this.iFields = new System.Windows.Forms.Button();
            this.textBoxListFields = new System.Windows.Forms.TextBox();
            this.textBoxFields = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxTable = new System.Windows.Forms.ComboBox();
            this.iParents = new System.Windows.Forms.Button();
            this.textBoxParents = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.iGisFilter = new System.Windows.Forms.Button();
            this.textBoxGisFilter = new System.Windows.Forms.TextBox();
            this.textBoxGisLayer = new System.Windows.Forms.TextBox();
            this.labelLedgerGisFilter = new System.Windows.Forms.Label();
            this.labelLedgerGisLayer = new System.Windows.Forms.Label();
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "台账名称：";
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(83, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(236, 21);
            this.textBoxName.TabIndex = 1;
            // 
            // comboBoxType
            // 
            this.comboBoxType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Location = new System.Drawing.Point(83, 39);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(236, 20);
            this.comboBoxType.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "台账类型：";
            // 
            // iListFields
            // 
            this.iListFields.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.iListFields.Location = new System.Drawing.Point(296, 127);
            this.iListFields.Name = "iListFields";
            this.iListFields.Size = new System.Drawing.Size(23, 32);
            this.iListFields.TabIndex = 11;
            this.iListFields.Text = "＋";
            this.iListFields.UseVisualStyleBackColor = true;
            this.iListFields.Click += new System.EventHandler(this.iListFields_Click);
            // 
            // iFields
            // 
            this.iFields.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.iFields.Location = new System.Drawing.Point(296, 91);
            this.iFields.Name = "iFields";
            this.iFields.Size = new System.Drawing.Size(23, 32);
            this.iFields.TabIndex = 8;
            this.iFields.Text = "＋";
            this.iFields.UseVisualStyleBackColor = true;
            this.iFields.Click += new System.EventHandler(this.iFields_Click);
            // 
            // textBoxListFields
            // 
            this.textBoxListFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxListFields.Location = new System.Drawing.Point(83, 128);
            this.textBoxListFields.Multiline = true;
            this.textBoxListFields.Name = "textBoxListFields";
            this.textBoxListFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxListFields.Size = new System.Drawing.Size(213, 30);
            this.textBoxListFields.TabIndex = 10;
            // 
            // textBoxFields
            // 
            this.textBoxFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFields.Location = new System.Drawing.Point(83, 92);
            this.textBoxFields.Multiline = true;
            this.textBoxFields.Name = "textBoxFields";
            this.textBoxFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFields.Size = new System.Drawing.Size(213, 30);
            this.textBoxFields.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 131);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "列表字段：";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "台账字段：";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "台账表：";
            // 
            // comboBoxTable
            // 
            this.comboBoxTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTable.FormattingEnabled = true;
            this.comboBoxTable.Location = new System.Drawing.Point(83, 65);
            this.comboBoxTable.Name = "comboBoxTable";
            this.comboBoxTable.Size = new System.Drawing.Size(236, 20);
            this.comboBoxTable.TabIndex = 5;
            // 
            // iParents
            // 
            this.iParents.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.iParents.Location = new System.Drawing.Point(296, 163);
            this.iParents.Name = "iParents";
            this.iParents.Size = new System.Drawing.Size(23, 23);
            this.iParents.TabIndex = 14;
            this.iParents.Text = "＋";
            this.iParents.UseVisualStyleBackColor = true;
            this.iParents.Click += new System.EventHandler(this.iParents_Click);
            // 
            // textBoxParents
            // 
            this.textBoxParents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxParents.Location = new System.Drawing.Point(83, 164);
            this.textBoxParents.Name = "textBoxParents";
            this.textBoxParents.Size = new System.Drawing.Size(213, 21);
            this.textBoxParents.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 167);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "父级台账：";
            // 
            // iGisFilter
            // 
            this.iGisFilter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.iGisFilter.Location = new System.Drawing.Point(296, 217);
            this.iGisFilter.Name = "iGisFilter";
            this.iGisFilter.Size = new System.Drawing.Size(23, 23);
            this.iGisFilter.TabIndex = 19;
            this.iGisFilter.Text = "＋";
            this.iGisFilter.UseVisualStyleBackColor = true;
            this.iGisFilter.Click += new System.EventHandler(this.iGisFilter_Click);
            // 
            // textBoxGisFilter
            // 
            this.textBoxGisFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxGisFilter.Location = new System.Drawing.Point(83, 218);
            this.textBoxGisFilter.Name = "textBoxGisFilter";
            this.textBoxGisFilter.Size = new System.Drawing.Size(213, 21);
            this.textBoxGisFilter.TabIndex = 18;
            // 
            // textBoxGisLayer
            // 
            this.textBoxGisLayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxGisLayer.Location = new System.Drawing.Point(83, 191);
            this.textBoxGisLayer.Name = "textBoxGisLayer";
            this.textBoxGisLayer.Size = new System.Drawing.Size(236, 21);
            this.textBoxGisLayer.TabIndex = 16;
            // 
            // labelLedgerGisFilter
            // 
            this.labelLedgerGisFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLedgerGisFilter.AutoSize = true;
            this.labelLedgerGisFilter.Location = new System.Drawing.Point(12, 221);
            this.labelLedgerGisFilter.Name = "labelLedgerGisFilter";
            this.labelLedgerGisFilter.Size = new System.Drawing.Size(65, 12);
            this.labelLedgerGisFilter.TabIndex = 17;
            this.labelLedgerGisFilter.Text = "GIS 条件：";
            // 
            // labelLedgerGisLayer
            // 
            this.labelLedgerGisLayer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelLedgerGisLayer.AutoSize = true;
            this.labelLedgerGisLayer.Location = new System.Drawing.Point(12, 195);
            this.labelLedgerGisLayer.Name = "labelLedgerGisLayer";
            this.labelLedgerGisLayer.Size = new System.Drawing.Size(65, 12);
            this.labelLedgerGisLayer.TabIndex = 15;
            this.labelLedgerGisLayer.Text = "GIS 图层：";
            // 
            // iOK
            // 
            this.iOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.iOK.Location = new System.Drawing.Point(163, 258);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 20;
            this.iOK.Text = "保存";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // iCancel
            // 
            this.iCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(244, 258);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 21;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // FormLedger
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(333, 293);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.iGisFilter);
            this.Controls.Add(this.textBoxGisFilter);
            this.Controls.Add(this.textBoxGisLayer);
            this.Controls.Add(this.labelLedgerGisFilter);
            this.Controls.Add(this.labelLedgerGisLayer);
            this.Controls.Add(this.iParents);
            this.Controls.Add(this.textBoxParents);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.iListFields);
            this.Controls.Add(this.iFields);
            this.Controls.Add(this.textBoxListFields);
            this.Controls.Add(this.textBoxFields);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxTable);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormLedger";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "台账配置";
            this.Load += new System.EventHandler(this.FormLedger_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button iListFields;
        private System.Windows.Forms.Button iFields;
        private System.Windows.Forms.TextBox textBoxListFields;
        private System.Windows.Forms.TextBox textBoxFields;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxTable;
        private System.Windows.Forms.Button iParents;
        private System.Windows.Forms.TextBox textBoxParents;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button iGisFilter;
        private System.Windows.Forms.TextBox textBoxGisFilter;
        private System.Windows.Forms.TextBox textBoxGisLayer;
        private System.Windows.Forms.Label labelLedgerGisFilter;
        private System.Windows.Forms.Label labelLedgerGisLayer;
        private System.Windows.Forms.Button iOK;
        private System.Windows.Forms.Button iCancel;
    }
}
