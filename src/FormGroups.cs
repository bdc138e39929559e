/*
 * Lets the user tick workflow groups in a checkbox list and returns their names as one
 * comma-separated string. EditGroups builds the dialog from the current string. The constructor
 * lists every group from Access.QueryGroups and checks each one whose name is in that string. On
 * OK the checked names are joined with commas and written back through the ref parameter; on any
 * other result the parameter is left as it was and false is returned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 选择角色(工作流用户组)
    /// </summary>
    public class FormGroups : Form
    {
        /// <summary>
        /// roles: 逗号分隔的角色名称, 不含首尾逗号
        /// </summary>
        public static bool EditGroups(ref string roles)
        {
            using (FormGroups form = new FormGroups(roles))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                List<string> selected = new List<string>();
                // SubItems[0] is the item's own text, the group ID, so index 1 is the name added
                // in the constructor.
                foreach (ListViewItem item in form.listViewGroups.CheckedItems)
                    selected.Add(item.SubItems[1].Text);
                roles = string.Join(",", selected.ToArray());
                return true;
            }
        }

        FormGroups(string roles)
        {
            InitializeComponent();
            VistaUI.SetDoubleBuffered(listViewGroups);
            // Names match exactly and case-sensitively. "a,b" checks groups a and b, and empty
            // entries from ",," or a trailing comma are dropped. Spaces are kept, so " b" matches
            // no group named b, and null checks nothing.
            List<string> selected = new List<string>((roles ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            listViewGroups.BeginUpdate();
            foreach (Group g in Access.QueryGroups())
            {
                ListViewItem item = listViewGroups.Items.Add(g.ID.ToString());
                item.SubItems.Add(g.Name);
                item.SubItems.Add(g.Code);
                item.Checked = selected.Contains(g.Name);
            }
            listViewGroups.EndUpdate();
        }

        private ListView listViewGroups;
        private ColumnHeader columnID;
        private ColumnHeader columnName;
        private ColumnHeader columnCode;
        private Button iOK;
        private Button iCancel;

        private void InitializeComponent()
        {
            this.listViewGroups = new System.Windows.Forms.ListView();
            this.columnID = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnCode = new System.Windows.Forms.ColumnHeader();
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewGroups
            // 
            this.listViewGroups.CheckBoxes = true;
            this.listViewGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnID,
            this.columnName,
            this.columnCode});
            this.listViewGroups.FullRowSelect = true;
            this.listViewGroups.Location = new System.Drawing.Point(12, 12);
            this.listViewGroups.Name = "listViewGroups";
            this.listViewGroups.Size = new System.Drawing.Size(300, 300);
            this.listViewGroups.TabIndex = 0;
            this.listViewGroups.UseCompatibleStateImageBehavior = false;
            this.listViewGroups.View = System.Windows.Forms.View.Details;
            // 
            // columnID
            // 
            this.columnID.Text = "#";
            this.columnID.Width = 40;
            // 
            // columnName
            // 
            this.columnName.Text = "角色名称";
            this.columnName.Width = 140;
            // 
            // columnCode
            // 
            this.columnCode.Text = "编码";
            this.columnCode.Width = 90;
            // 
            // iOK
            // 
            this.iOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.iOK.Location = new System.Drawing.Point(156, 320);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(75, 23);
            this.iOK.TabIndex = 1;
            this.iOK.Text = "确定";
            this.iOK.UseVisualStyleBackColor = true;
            // 
            // iCancel
            // 
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(237, 320);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 2;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // FormGroups
            // 
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(324, 355);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.listViewGroups);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGroups";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择角色";
            this.ResumeLayout(false);
        }
    }
}
