/*
 * Lets the user pick a table that is not yet attached, give it an alias and choose which of its
 * unattached fields to attach, then records the choice through Access. Loading the tables selects
 * the first entry, which fills the field list. OK adds the table first, then adds each checked
 * field under the name that Access returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace City.CaseManager {
	public class FormAttachTable : Form {
		ComboBox		comboBoxTables;
		Label			label1;
		CheckedListBox  listBoxFields;
		Button			iCancel;
		Button			iOK;
		Label			label2;
		TextBox			textBoxAlias;
		/// <summary>
		/// Set by OK to the table that Access.AddTable returned; stays null when the dialog is
		/// cancelled.
		/// </summary>
		public Table	AttachedTable	= null;

		private IContainer components = null;

		public FormAttachTable() {
			InitializeComponent();

			LoadTables();
		}

		private void LoadTables() {
			foreach (Table t in Access.QueryUnattchedTables()) {
				comboBoxTables.Items.Add(t);
			}
			// With nothing to attach, a text entry is shown instead; since it is not a Table, the
			// field handler and OK both return early.
			if (comboBoxTables.Items.Count < 1) comboBoxTables.Items.Add("<没有可以附加的表>");
			// Selecting index 0 raises SelectedIndexChanged, which loads that table's fields.
			if (comboBoxTables.SelectedIndex < 0) comboBoxTables.SelectedIndex = 0;
		}

		private void comboBoxTables_SelectedIndexChanged(object sender, EventArgs e) {
			if (comboBoxTables.SelectedItem == null) return;
			if (!(comboBoxTables.SelectedItem is Table)) return;
			Table tb = comboBoxTables.SelectedItem as Table;
			listBoxFields.BeginUpdate();
			listBoxFields.Items.Clear();
			try {
				foreach (Field f in Access.QueryUnattachedFields(tb.Name)) {
					int ii = listBoxFields.Items.Add(f);
					// The eight names listed below start unchecked; every other field starts
					// checked.
					switch (f.Name) {
						case "ID":
						case "事件编号":
						case "工单编号":
						case "事件状态":
						case "事件名称":
						case "处理站点":
						case "更新时间":
						case "更新状态":
							break;
						default:
							listBoxFields.SetItemChecked(ii, true);
							break;
					}
				}
			}
			catch (Exception ex) {
				// A failed query shows its message as a list entry instead of throwing.
				listBoxFields.Items.Add(ex.Message);
			}
			listBoxFields.EndUpdate();
		}

		private void iOK_Click(object sender, EventArgs e) {
			if (!(comboBoxTables.SelectedItem is Table)) return;
			Table tb = comboBoxTables.SelectedItem as Table;
			tb.Alias = textBoxAlias.Text;
			// A blank or whitespace-only alias falls back to the table name.
			if (string.IsNullOrEmpty(tb.Alias.Trim())) tb.Alias = tb.Name;
			AttachedTable = Access.AddTable(tb.Name, tb.Alias);
			if (listBoxFields.CheckedItems.Count > 0) {
				foreach (Field f in listBoxFields.CheckedItems) Access.AddField(AttachedTable.Name, f);
			}
			DialogResult = DialogResult.OK;
		}
		private void iCancel_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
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
			this.comboBoxTables = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.listBoxFields = new System.Windows.Forms.CheckedListBox();
			this.iCancel = new System.Windows.Forms.Button();
			this.iOK = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxAlias = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// comboBoxTables
			// 
			this.comboBoxTables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.comboBoxTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTables.FormattingEnabled = true;
			this.comboBoxTables.Location = new System.Drawing.Point(59, 12);
			this.comboBoxTables.Name = "comboBoxTables";
			this.comboBoxTables.Size = new System.Drawing.Size(273, 20);
			this.comboBoxTables.TabIndex = 1;
			this.comboBoxTables.SelectedIndexChanged += new System.EventHandler(this.comboBoxTables_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "表名：";
			// 
			// listBoxFields
			// 
			this.listBoxFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxFields.FormattingEnabled = true;
			this.listBoxFields.IntegralHeight = false;
			this.listBoxFields.Location = new System.Drawing.Point(14, 65);
			this.listBoxFields.Name = "listBoxFields";
			this.listBoxFields.Size = new System.Drawing.Size(318, 286);
			this.listBoxFields.TabIndex = 4;
			// 
			// iCancel
			// 
			this.iCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.iCancel.Location = new System.Drawing.Point(257, 357);
			this.iCancel.Name = "iCancel";
			this.iCancel.Size = new System.Drawing.Size(75, 23);
			this.iCancel.TabIndex = 7;
			this.iCancel.Text = "取消";
			this.iCancel.UseVisualStyleBackColor = true;
			this.iCancel.Click += new System.EventHandler(this.iCancel_Click);
			// 
			// iOK
			// 
			this.iOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.iOK.Location = new System.Drawing.Point(176, 357);
			this.iOK.Name = "iOK";
			this.iOK.Size = new System.Drawing.Size(75, 23);
			this.iOK.TabIndex = 6;
			this.iOK.Text = "确定";
			this.iOK.UseVisualStyleBackColor = true;
			this.iOK.Click += new System.EventHandler(this.iOK_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "别名：";
			// 
			// textBoxAlias
			// 
			this.textBoxAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.textBoxAlias.Location = new System.Drawing.Point(59, 38);
			this.textBoxAlias.Name = "textBoxAlias";
			this.textBoxAlias.Size = new System.Drawing.Size(273, 21);
			this.textBoxAlias.TabIndex = 3;
			// 
			// FormAttachTable
			// 
			this.AcceptButton = this.iOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.iCancel;
			this.ClientSize = new System.Drawing.Size(344, 392);
			this.Controls.Add(this.textBoxAlias);
			this.Controls.Add(this.listBoxFields);
			this.Controls.Add(this.iCancel);
			this.Controls.Add(this.iOK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxTables);
			this.Name = "FormAttachTable";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "附加表";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
