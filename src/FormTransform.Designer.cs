namespace City.CaseManager
{
    partial class FormTransform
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
            this.listViewFields = new System.Windows.Forms.ListView();
            this.columnTable = new System.Windows.Forms.ColumnHeader();
            this.columnField = new System.Windows.Forms.ColumnHeader();
            this.columnCount = new System.Windows.Forms.ColumnHeader();
            this.columnDesc = new System.Windows.Forms.ColumnHeader();
            this.label12 = new System.Windows.Forms.Label();
            this.iAdd = new System.Windows.Forms.LinkLabel();
            this.iReset = new System.Windows.Forms.LinkLabel();
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.iTransConfig = new System.Windows.Forms.Button();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.iSelectAll = new System.Windows.Forms.LinkLabel();
            this.iSelectReverse = new System.Windows.Forms.LinkLabel();
            this.iTestMode = new System.Windows.Forms.LinkLabel();
            this.setting = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewFields
            // 
            this.listViewFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewFields.CheckBoxes = true;
            this.listViewFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTable,
            this.columnField,
            this.columnCount,
            this.columnDesc});
            this.listViewFields.FullRowSelect = true;
            this.listViewFields.HideSelection = false;
            this.listViewFields.Location = new System.Drawing.Point(16, 81);
            this.listViewFields.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listViewFields.Name = "listViewFields";
            this.listViewFields.Size = new System.Drawing.Size(745, 443);
            this.listViewFields.TabIndex = 6;
            this.listViewFields.UseCompatibleStateImageBehavior = false;
            this.listViewFields.View = System.Windows.Forms.View.Details;
            // 
            // columnTable
            // 
            this.columnTable.Text = "表名";
            this.columnTable.Width = 160;
            // 
            // columnField
            // 
            this.columnField.Text = "字段名";
            this.columnField.Width = 170;
            // 
            // columnCount
            // 
            this.columnCount.Text = "数据量";
            this.columnCount.Width = 70;
            // 
            // columnDesc
            // 
            this.columnDesc.Text = "描述";
            this.columnDesc.Width = 135;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 62);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 15);
            this.label12.TabIndex = 1;
            this.label12.Text = "待转字段：";
            // 
            // iAdd
            // 
            this.iAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iAdd.AutoSize = true;
            this.iAdd.Location = new System.Drawing.Point(677, 62);
            this.iAdd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.iAdd.Name = "iAdd";
            this.iAdd.Size = new System.Drawing.Size(37, 15);
            this.iAdd.TabIndex = 4;
            this.iAdd.TabStop = true;
            this.iAdd.Text = "添加";
            this.iAdd.Visible = false;
            // 
            // iReset
            // 
            this.iReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iReset.AutoSize = true;
            this.iReset.Location = new System.Drawing.Point(724, 62);
            this.iReset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.iReset.Name = "iReset";
            this.iReset.Size = new System.Drawing.Size(37, 15);
            this.iReset.TabIndex = 5;
            this.iReset.TabStop = true;
            this.iReset.Text = "重置";
            this.iReset.Visible = false;
            // 
            // iOK
            // 
            this.iOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iOK.Enabled = false;
            this.iOK.Location = new System.Drawing.Point(504, 532);
            this.iOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(151, 29);
            this.iOK.TabIndex = 9;
            this.iOK.Text = "← 先配参数,设置";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // iCancel
            // 
            this.iCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(663, 532);
            this.iCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(100, 29);
            this.iCancel.TabIndex = 10;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.BackColor = System.Drawing.SystemColors.Info;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(16, 11);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(746, 33);
            this.label13.TabIndex = 0;
            this.label13.Text = "转换前确保 IIS 已停止，数据库已备份，转换后，需全面测试再上线";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // iTransConfig
            // 
            this.iTransConfig.Location = new System.Drawing.Point(16, 532);
            this.iTransConfig.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.iTransConfig.Name = "iTransConfig";
            this.iTransConfig.Size = new System.Drawing.Size(180, 29);
            this.iTransConfig.TabIndex = 7;
            this.iTransConfig.Text = "设置投影、转换参数";
            this.iTransConfig.UseVisualStyleBackColor = true;
            this.iTransConfig.Click += new System.EventHandler(this.iTransConfig_Click);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // iSelectAll
            // 
            this.iSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iSelectAll.AutoSize = true;
            this.iSelectAll.Location = new System.Drawing.Point(108, 62);
            this.iSelectAll.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.iSelectAll.Name = "iSelectAll";
            this.iSelectAll.Size = new System.Drawing.Size(37, 15);
            this.iSelectAll.TabIndex = 2;
            this.iSelectAll.TabStop = true;
            this.iSelectAll.Text = "全选";
            this.iSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.iSelectAll_LinkClicked);
            // 
            // iSelectReverse
            // 
            this.iSelectReverse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.iSelectReverse.AutoSize = true;
            this.iSelectReverse.Location = new System.Drawing.Point(155, 62);
            this.iSelectReverse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.iSelectReverse.Name = "iSelectReverse";
            this.iSelectReverse.Size = new System.Drawing.Size(37, 15);
            this.iSelectReverse.TabIndex = 3;
            this.iSelectReverse.TabStop = true;
            this.iSelectReverse.Text = "反选";
            this.iSelectReverse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.iSelectReverse_LinkClicked);
            // 
            // iTestMode
            // 
            this.iTestMode.AutoSize = true;
            this.iTestMode.Enabled = false;
            this.iTestMode.Location = new System.Drawing.Point(425, 539);
            this.iTestMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.iTestMode.Name = "iTestMode";
            this.iTestMode.Size = new System.Drawing.Size(67, 15);
            this.iTestMode.TabIndex = 8;
            this.iTestMode.TabStop = true;
            this.iTestMode.Text = "模拟运行";
            this.iTestMode.Visible = false;
            this.iTestMode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.iTestMode_LinkClicked);
            // 
            // setting
            // 
            this.setting.Location = new System.Drawing.Point(209, 532);
            this.setting.Name = "setting";
            this.setting.Size = new System.Drawing.Size(100, 29);
            this.setting.TabIndex = 11;
            this.setting.Text = "设置";
            this.setting.UseVisualStyleBackColor = true;
            this.setting.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormTransform
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(779, 576);
            this.Controls.Add(this.setting);
            this.Controls.Add(this.iTestMode);
            this.Controls.Add(this.iTransConfig);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.iSelectReverse);
            this.Controls.Add(this.iReset);
            this.Controls.Add(this.iSelectAll);
            this.Controls.Add(this.iAdd);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.listViewFields);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTransform";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "业务数据坐标转换";
            this.Load += new System.EventHandler(this.FormTransform_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listViewFields;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.LinkLabel iAdd;
        private System.Windows.Forms.LinkLabel iReset;
        private System.Windows.Forms.Button iOK;
        private System.Windows.Forms.Button iCancel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ColumnHeader columnTable;
        private System.Windows.Forms.ColumnHeader columnField;
        private System.Windows.Forms.ColumnHeader columnDesc;
        private System.Windows.Forms.ColumnHeader columnCount;
        private System.Windows.Forms.Button iTransConfig;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.LinkLabel iSelectAll;
        private System.Windows.Forms.LinkLabel iSelectReverse;
        private System.Windows.Forms.LinkLabel iTestMode;
        private System.Windows.Forms.Button setting;
    }
}
