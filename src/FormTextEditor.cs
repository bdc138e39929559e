/*
 * Shows multiline text in one dialog, either editable or read-only. EditText writes the box's text
 * back through the ref parameter only when the dialog closes with OK, and returns whether it did.
 * ViewText opens the same form read-only with Cancel hidden and returns nothing.
 */
using System;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 文本编辑窗口: 编辑 SQL 条件、页面名称、接口配置等自由文本, 或只读查看日志
    /// </summary>
    public class FormTextEditor : Form
    {
        public static bool EditText(IWin32Window owner, ref string text, string title = null)
        {
            using (FormTextEditor form = new FormTextEditor(text, title, false))
            {
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return false;
                text = form.textBox.Text;
                return true;
            }
        }

        public static void ViewText(IWin32Window owner, string text, string title)
        {
            using (FormTextEditor form = new FormTextEditor(text, title, true))
                form.ShowDialog(owner);
        }

        FormTextEditor(string text, string title, bool readOnly)
        {
            InitializeComponent();
            textBox.Text = text;
            textBox.ReadOnly = readOnly;
            iCancel.Visible = !readOnly;
            // A null or empty title keeps the default caption 编辑文本.
            if (!string.IsNullOrEmpty(title)) Text = title;
        }

        private TextBox textBox;
        private Button iOK;
        private Button iCancel;

        private void InitializeComponent()
        {
            this.textBox = new System.Windows.Forms.TextBox();
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.AcceptsReturn = true;
            this.textBox.AcceptsTab = true;
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.Location = new System.Drawing.Point(12, 12);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox.Size = new System.Drawing.Size(460, 300);
            this.textBox.TabIndex = 0;
            this.textBox.WordWrap = false;
            // 
            // iOK
            // 
            this.iOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.iOK.Location = new System.Drawing.Point(316, 320);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 1;
            this.iOK.Text = "确定";
            this.iOK.UseVisualStyleBackColor = true;
            // 
            // iCancel
            // 
            this.iCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(397, 320);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 2;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // FormTextEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(484, 355);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.textBox);
            this.MinimizeBox = false;
            this.Name = "FormTextEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑文本";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
