namespace City.CaseManager
{
    partial class FormTableSync
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.iCancel = new System.Windows.Forms.Button();
            this.iOK = new System.Windows.Forms.Button();
            this.comboBoxDestination = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnDbTable = new System.Windows.Forms.ColumnHeader();
            this.listViewTables = new System.Windows.Forms.ListView();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.columnFieldInfo = new System.Windows.Forms.ColumnHeader();
            this.columnFieldMiss = new System.Windows.Forms.ColumnHeader();
            this.columnFieldExtra = new System.Windows.Forms.ColumnHeader();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.checkBoxHide = new System.Windows.Forms.CheckBox();
            this.iNotice = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // iCancel
            // 
            this.iCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(586, 366);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 6;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // iOK
            // 
            this.iOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iOK.Location = new System.Drawing.Point(479, 366);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(101, 23);
            this.iOK.TabIndex = 5;
            this.iOK.Text = "下一步 >>";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // comboBoxDestination
            // 
            this.comboBoxDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDestination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDestination.FormattingEnabled = true;
            this.comboBoxDestination.Location = new System.Drawing.Point(71, 12);
            this.comboBoxDestination.Name = "comboBoxDestination";
            this.comboBoxDestination.Size = new System.Drawing.Size(590, 20);
            this.comboBoxDestination.TabIndex = 1;
            this.comboBoxDestination.SelectedIndexChanged += new System.EventHandler(this.comboBoxDestination_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "同步至：";
            // 
            // columnName
            // 
            this.columnName.Text = "表名";
            this.columnName.Width = 250;
            // 
            // columnDbTable
            // 
            this.columnDbTable.Text = "物理表";
            this.columnDbTable.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnDbTable.Width = 70;
            // 
            // listViewTables
            // 
            this.listViewTables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewTables.CheckBoxes = true;
            this.listViewTables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnStatus,
            this.columnDbTable,
            this.columnFieldInfo,
            this.columnFieldMiss,
            this.columnFieldExtra});
            this.listViewTables.FullRowSelect = true;
            this.listViewTables.Location = new System.Drawing.Point(12, 38);
            this.listViewTables.Name = "listViewTables";
            this.listViewTables.Size = new System.Drawing.Size(649, 310);
            this.listViewTables.TabIndex = 2;
            this.listViewTables.UseCompatibleStateImageBehavior = false;
            this.listViewTables.View = System.Windows.Forms.View.Details;
            // 
            // columnStatus
            // 
            this.columnStatus.Text = "检查结果";
            this.columnStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnStatus.Width = 70;
            // 
            // columnFieldInfo
            // 
            this.columnFieldInfo.Text = "差异字段";
            this.columnFieldInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnFieldInfo.Width = 70;
            // 
            // columnFieldMiss
            // 
            this.columnFieldMiss.Text = "缺少字段";
            this.columnFieldMiss.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnFieldMiss.Width = 70;
            // 
            // columnFieldExtra
            // 
            this.columnFieldExtra.Text = "多余字段";
            this.columnFieldExtra.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnFieldExtra.Width = 70;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(12, 350);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(649, 8);
            this.progressBar.TabIndex = 3;
            // 
            // checkBoxHide
            // 
            this.checkBoxHide.AutoSize = true;
            this.checkBoxHide.Checked = true;
            this.checkBoxHide.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHide.Location = new System.Drawing.Point(12, 370);
            this.checkBoxHide.Name = "checkBoxHide";
            this.checkBoxHide.Size = new System.Drawing.Size(96, 16);
            this.checkBoxHide.TabIndex = 7;
            this.checkBoxHide.Text = "隐藏相同的表";
            this.checkBoxHide.UseVisualStyleBackColor = true;
            this.checkBoxHide.CheckedChanged += new System.EventHandler(this.checkBoxHide_CheckedChanged);
            // 
            // iNotice
            // 
            this.iNotice.AutoSize = true;
            this.iNotice.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.iNotice.Location = new System.Drawing.Point(114, 372);
            this.iNotice.Name = "iNotice";
            this.iNotice.Size = new System.Drawing.Size(113, 12);
            this.iNotice.TabIndex = 8;
            this.iNotice.TabStop = true;
            this.iNotice.Text = "单向同步不完全说明";
            this.iNotice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.iNotice_LinkClicked);
            // 
            // FormTableSync
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(673, 401);
            this.Controls.Add(this.iNotice);
            this.Controls.Add(this.checkBoxHide);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.listViewTables);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.comboBoxDestination);
            this.Controls.Add(this.label2);
            this.DoubleBuffered = true;
            this.Name = "FormTableSync";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "表同步";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
