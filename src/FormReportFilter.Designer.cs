namespace City.CaseManager
{
	partial class FormReportFilter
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
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxAlias = new System.Windows.Forms.TextBox();
			this.comboBoxShape = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxSpan = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxPreset = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxConfig = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxUnit = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.iOK = new System.Windows.Forms.Button();
			this.iCancel = new System.Windows.Forms.Button();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "名称：";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(70, 12);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(313, 21);
			this.textBoxName.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "别名：";
			// 
			// textBoxAlias
			// 
			this.textBoxAlias.Location = new System.Drawing.Point(70, 39);
			this.textBoxAlias.Name = "textBoxAlias";
			this.textBoxAlias.Size = new System.Drawing.Size(313, 21);
			this.textBoxAlias.TabIndex = 3;
			// 
			// comboBoxShape
			// 
			this.comboBoxShape.FormattingEnabled = true;
			this.comboBoxShape.Items.AddRange(new object[] {
            "文本",
            "选择器",
            "值选择器",
            "组选择器",
            "平铺选择器",
            "平铺值选择器",
            "平铺组选择器",
            "可编辑选择器",
            "可编辑值选择器",
            "可编辑组选择器",
            "复选器",
            "值复选器",
            "组复选器",
            "站点选择器",
            "站点复选器",
            "日期",
            "时间",
            "仅时间",
            "部门",
										"姓名"});
			this.comboBoxShape.Location = new System.Drawing.Point(70, 66);
			this.comboBoxShape.Name = "comboBoxShape";
			this.comboBoxShape.Size = new System.Drawing.Size(161, 20);
			this.comboBoxShape.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(11, 69);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "形态：";
			// 
			// textBoxSpan
			// 
			this.textBoxSpan.Location = new System.Drawing.Point(345, 162);
			this.textBoxSpan.Name = "textBoxSpan";
			this.textBoxSpan.Size = new System.Drawing.Size(38, 21);
			this.textBoxSpan.TabIndex = 13;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(310, 165);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(29, 12);
			this.label7.TabIndex = 12;
			this.label7.Text = "宽：";
			// 
			// textBoxPreset
			// 
			this.textBoxPreset.Location = new System.Drawing.Point(70, 162);
			this.textBoxPreset.Name = "textBoxPreset";
			this.textBoxPreset.Size = new System.Drawing.Size(217, 21);
			this.textBoxPreset.TabIndex = 11;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(11, 165);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 12);
			this.label6.TabIndex = 10;
			this.label6.Text = "预设值：";
			// 
			// textBoxConfig
			// 
			this.textBoxConfig.Location = new System.Drawing.Point(70, 92);
			this.textBoxConfig.MaxLength = 500;
			this.textBoxConfig.Multiline = true;
			this.textBoxConfig.Name = "textBoxConfig";
			this.textBoxConfig.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxConfig.Size = new System.Drawing.Size(313, 64);
			this.textBoxConfig.TabIndex = 9;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(11, 95);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(41, 12);
			this.label5.TabIndex = 8;
			this.label5.Text = "配置：";
			// 
			// textBoxUnit
			// 
			this.textBoxUnit.Location = new System.Drawing.Point(284, 66);
			this.textBoxUnit.Name = "textBoxUnit";
			this.textBoxUnit.Size = new System.Drawing.Size(99, 21);
			this.textBoxUnit.TabIndex = 7;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(237, 69);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "单位：";
			// 
			// iOK
			// 
			this.iOK.Location = new System.Drawing.Point(227, 201);
			this.iOK.Name = "iOK";
			this.iOK.Size = new System.Drawing.Size(75, 23);
			this.iOK.TabIndex = 14;
			this.iOK.Text = "确定";
			this.iOK.UseVisualStyleBackColor = true;
			this.iOK.Click += new System.EventHandler(this.iOK_Click);
			// 
			// iCancel
			// 
			this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.iCancel.Location = new System.Drawing.Point(308, 201);
			this.iCancel.Name = "iCancel";
			this.iCancel.Size = new System.Drawing.Size(75, 23);
			this.iCancel.TabIndex = 15;
			this.iCancel.Text = "取消";
			this.iCancel.UseVisualStyleBackColor = true;
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// FormReportFilter
			// 
			this.AcceptButton = this.iOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.iCancel;
			this.ClientSize = new System.Drawing.Size(395, 236);
			this.Controls.Add(this.iOK);
			this.Controls.Add(this.iCancel);
			this.Controls.Add(this.comboBoxShape);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.textBoxSpan);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.textBoxPreset);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.textBoxConfig);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.textBoxUnit);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.textBoxAlias);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormReportFilter";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "查询条件";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxAlias;
		private System.Windows.Forms.ComboBox comboBoxShape;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxSpan;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBoxPreset;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textBoxConfig;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxUnit;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button iOK;
		private System.Windows.Forms.Button iCancel;
		private System.Windows.Forms.ErrorProvider errorProvider;
	}
}
