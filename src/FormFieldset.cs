/*
 * Shows a modal dialog around a FieldsView for picking fields from one or more tables, and returns
 * the picked comma-separated field names through the ref parameter. The two check boxes pass their
 * state on to the view's ShowAlias and GroupBySpell switches each time they change.
 */
using System;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 选择字段集
    /// </summary>
    public class FormFieldset : Form
    {
        /// <summary>
        /// tableNames: 一个表名或以逗号分隔的多个表名; fields: 逗号分隔的字段名, 不含首尾逗号
        /// </summary>
        public static bool EditFieldset(string tableNames, ref string fields)
        {
            // The using block disposes the form on both the OK and the cancel paths.
            using (FormFieldset form = new FormFieldset(tableNames, fields))
            {
                // Any other result, such as cancel, Escape or closing the window, leaves fields
                // unchanged and returns false.
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                // The selection is read here, before the using block disposes the form.
                fields = form.fieldsView.SelectedFieldNames;
                return true;
            }
        }

        FormFieldset(string tableNames, string fields)
        {
            InitializeComponent();
            fieldsView.TableName = tableNames;
            // The incoming list is given to the view twice: as its external names and as its
            // starting selection.
            fieldsView.ExternalFieldNames = fields;
            fieldsView.SelectedFieldNames = fields;
        }

        void checkBoxAlias_CheckedChanged(object sender, EventArgs e)
        {
            fieldsView.ShowAlias = checkBoxAlias.Checked;
        }

        void checkBoxSpell_CheckedChanged(object sender, EventArgs e)
        {
            fieldsView.GroupBySpell = checkBoxSpell.Checked;
        }

        private FieldsView fieldsView;
        private CheckBox checkBoxAlias;
        private CheckBox checkBoxSpell;
        private Button iOK;
        private Button iCancel;

        private void InitializeComponent()
        {
            this.fieldsView = new City.CaseManager.FieldsView();
            this.checkBoxAlias = new System.Windows.Forms.CheckBox();
            this.checkBoxSpell = new System.Windows.Forms.CheckBox();
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // fieldsView
            // 
            this.fieldsView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fieldsView.Location = new System.Drawing.Point(12, 12);
            this.fieldsView.Name = "fieldsView";
            this.fieldsView.Size = new System.Drawing.Size(460, 360);
            this.fieldsView.TabIndex = 0;
            // 
            // checkBoxAlias
            // 
            this.checkBoxAlias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxAlias.AutoSize = true;
            this.checkBoxAlias.Checked = true;
            this.checkBoxAlias.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAlias.Location = new System.Drawing.Point(12, 384);
            this.checkBoxAlias.Name = "checkBoxAlias";
            this.checkBoxAlias.Size = new System.Drawing.Size(72, 16);
            this.checkBoxAlias.TabIndex = 1;
            this.checkBoxAlias.Text = "显示别名";
            this.checkBoxAlias.UseVisualStyleBackColor = true;
            this.checkBoxAlias.CheckedChanged += new System.EventHandler(this.checkBoxAlias_CheckedChanged);
            // 
            // checkBoxSpell
            // 
            this.checkBoxSpell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxSpell.AutoSize = true;
            this.checkBoxSpell.Location = new System.Drawing.Point(96, 384);
            this.checkBoxSpell.Name = "checkBoxSpell";
            this.checkBoxSpell.Size = new System.Drawing.Size(72, 16);
            this.checkBoxSpell.TabIndex = 2;
            this.checkBoxSpell.Text = "拼音分组";
            this.checkBoxSpell.UseVisualStyleBackColor = true;
            this.checkBoxSpell.CheckedChanged += new System.EventHandler(this.checkBoxSpell_CheckedChanged);
            // 
            // iOK
            // 
            this.iOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.iOK.Location = new System.Drawing.Point(316, 380);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 3;
            this.iOK.Text = "确定";
            this.iOK.UseVisualStyleBackColor = true;
            // 
            // iCancel
            // 
            this.iCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(397, 380);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 4;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // FormFieldset
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(484, 415);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.checkBoxSpell);
            this.Controls.Add(this.checkBoxAlias);
            this.Controls.Add(this.fieldsView);
            this.MinimizeBox = false;
            this.Name = "FormFieldset";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择字段";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
