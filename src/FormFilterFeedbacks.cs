/*
 * A dialog that lists the feedback configurations returned by Access.QueryFeedbacks for
 * CuringName, groups them by each feedback's Name, and lets the user add, edit or delete them. The
 * toolbar buttons, the context menu and a double-click all lead to the same three handlers. Each
 * row keeps its Feedback object in Tag, and the edit and delete handlers read it back from there.
 * Every change made through FormFeedback or Access is followed by ReloadCuringFeedbacks, which
 * rebuilds the whole list and restores the selection by feedback ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace City.CaseManager
{
    public class FormFilterFeedbacks : Form
    {
        private ListView listViewCuringFeedbacks;
        private ColumnHeader columnIndex;
        private ColumnHeader columnTable;
        private ColumnHeader columnFilter;
        private ColumnHeader columnIncludeFields;
        private ColumnHeader columnExcludeFields;
        private ToolStrip toolStrip1;
        private ToolStripButton iAdd;
        private ToolStripButton iEdit;
        private ToolStripButton iRemove;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem iMenuEdit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem iMenuAdd;
        private ToolStripMenuItem iMenuRemove;
        private ColumnHeader columnWebListFields;
        private ColumnHeader columnMobileListFields;
        private ColumnHeader columnExceptionValue;
        private ColumnHeader columnEventName;
        private ColumnHeader columnEventFields;
        /// <summary>
        /// Passed unchanged to the query and to the add and edit dialogs.
        /// </summary>
        public String CuringName = null;

        public FormFilterFeedbacks(String curingName = null)
        {
            InitializeComponent();

            // 双缓冲
            VistaUI.SetDoubleBuffered(this.listViewCuringFeedbacks);
            // 设置 vista 风格
            VistaUI.SetVistaTheme(this.listViewCuringFeedbacks);
            this.CuringName = curingName;
            // This runs after CuringName is assigned, because the query filters on it.
            ReloadCuringFeedbacks();
        }

        /// <summary>
        /// When selectedFbId is below 1, the focused row's ID is reselected instead. For example, a
        /// reload with no argument after deleting rows 5 and 7 while row 3 is focused brings row 3
        /// back into focus.
        /// </summary>
        private void ReloadCuringFeedbacks(int selectedFbId = 0)
        {
            // The focused ID must be read before Items.Clear, because clearing removes the focused
            // item.
            if (selectedFbId < 1 && listViewCuringFeedbacks.FocusedItem != null)
            {
                selectedFbId = (listViewCuringFeedbacks.FocusedItem.Tag as Feedback).ID;
            }
            this.listViewCuringFeedbacks.BeginUpdate();
            this.listViewCuringFeedbacks.Items.Clear();
            foreach (Feedback fb in Access.QueryFeedbacks(0, this.CuringName, true, false))
            {
                // The cells added for each row must follow the column order set in
                // InitializeComponent, and each row gets ten cells, starting with the ID.
                ListViewItem item = this.listViewCuringFeedbacks.Items.Add(fb.ID.ToString());

                if (String.IsNullOrEmpty(fb.FilterField))
                    item.SubItems.Add("(无条件)");
                else
                    item.SubItems.Add(String.Format("{0} = '{1}'", fb.FilterField, fb.FilterValue));

                item.SubItems.Add(fb.TableName);
                item.SubItems.Add(FormatFieldset(fb.IncludeFields, "(全部)"));
                item.SubItems.Add(FormatFieldset(fb.ExcludeFields, "(无)"));
                item.SubItems.Add(FormatFieldset(fb.WebListFields, "(无)"));
                item.SubItems.Add(FormatFieldset(fb.MobileListFields, "(无)"));
                if(!String.IsNullOrEmpty(fb.ExceptionValue))
                    item.SubItems.Add(fb.ExceptionValue);
                else
                    item.SubItems.Add("-");

                // The event-fields count is shown only when an event name exists; otherwise both
                // event cells show "-", so every row still has ten cells.
                if (!String.IsNullOrEmpty(fb.EventName))
                {
                    item.SubItems.Add(fb.EventName);
                    item.SubItems.Add(FormatFieldset(fb.EventFields, "(默认)"));
                }
                else
                {
                    item.SubItems.Add("-");
                    item.SubItems.Add("-");
                }

                item.Tag = fb;
                // The string indexer returns null when no group has that key, so the first
                // feedback of each Name creates its group.
                item.Group = this.listViewCuringFeedbacks.Groups[fb.Name];
                if (item.Group == null)
                    item.Group = this.listViewCuringFeedbacks.Groups.Add(fb.Name, fb.Name);

                if (fb.ID == selectedFbId)
                {
                    item.Selected = true;
                    item.Focused = true;
                }
            }
            // Widths are fitted only after all rows are filled, and before EndUpdate repaints the
            // list.
            this.columnFilter.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            this.columnTable.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            listViewCuringFeedbacks.EndUpdate();
        }

        /// <summary>
        /// Returns a count such as "2 个" instead of the field names. For example, "a,,b," splits
        /// into "a" and "b" because empty entries are dropped. A null or empty input returns
        /// nullText.
        /// </summary>
        private String FormatFieldset(String fields, String nullText)
        {
            if (String.IsNullOrEmpty(fields))
                return nullText;
            else
            {
                String[] fds = fields.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                int c = 0;
                foreach (String fd in fds)
                {
                    if (String.IsNullOrEmpty(fd))
                        continue;
                    c++;
                }
                return String.Format("{0} 个", c);
            }
        }

        private void iAdd_Click(object sender, EventArgs e)
        {
            // A null result means nothing was added, so the list is left as it is. Otherwise the
            // list is reloaded with the new ID selected.
            Feedback feedback = FormFeedback.AddFeedback(this, this.CuringName);
            if (feedback == null)
                return;
            ReloadCuringFeedbacks(feedback.ID);
        }

        private void iRemove_Click(object sender, EventArgs e)
        {
            if (listViewCuringFeedbacks.SelectedItems.Count < 1)
                return;
            if (MessageBox.Show(this, String.Format("是否删除选中的 {0} 项反馈配置？", listViewCuringFeedbacks.SelectedItems.Count), "删除反馈配置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Each selected row's feedback is removed by ID, then the list reloads once. The
            // previously focused row is kept if it survived.
            foreach (ListViewItem item in listViewCuringFeedbacks.SelectedItems)
            {
                Feedback fb = item.Tag as Feedback;
                Access.RemoveFeedback(fb.ID);
            }
            ReloadCuringFeedbacks();
        }

        private void iEdit_Click(object sender, EventArgs e)
        {
            if (listViewCuringFeedbacks.FocusedItem == null)
                return;
            Feedback fb = listViewCuringFeedbacks.FocusedItem.Tag as Feedback;
            // The returned Feedback's ID is used to reselect the edited row, and a null result
            // skips the reload.
            fb = FormFeedback.EditFeedback(this, fb.ID, this.CuringName);
            if (fb == null)
                return;
            ReloadCuringFeedbacks(fb.ID);
        }

        private void listViewCuringFeedbacks_DoubleClick(object sender, EventArgs e)
        {
            // Double-click reuses the edit handler, which acts on the focused row.
            this.iEdit_Click(sender, e);
        }

        /// <summary>
        /// Owns contextMenuStrip1, which is created with this container and disposed in Dispose.
        /// </summary>
        private IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.listViewCuringFeedbacks = new System.Windows.Forms.ListView();
            this.columnIndex = new System.Windows.Forms.ColumnHeader();
            this.columnFilter = new System.Windows.Forms.ColumnHeader();
            this.columnTable = new System.Windows.Forms.ColumnHeader();
            this.columnIncludeFields = new System.Windows.Forms.ColumnHeader();
            this.columnExcludeFields = new System.Windows.Forms.ColumnHeader();
            this.columnWebListFields = new System.Windows.Forms.ColumnHeader();
            this.columnMobileListFields = new System.Windows.Forms.ColumnHeader();
            this.columnExceptionValue = new System.Windows.Forms.ColumnHeader();
            this.columnEventName = new System.Windows.Forms.ColumnHeader();
            this.columnEventFields = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.iMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.iMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.iAdd = new System.Windows.Forms.ToolStripButton();
            this.iEdit = new System.Windows.Forms.ToolStripButton();
            this.iRemove = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewCuringFeedbacks
            // 
            this.listViewCuringFeedbacks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex,
            this.columnFilter,
            this.columnTable,
            this.columnIncludeFields,
            this.columnExcludeFields,
            this.columnWebListFields,
            this.columnMobileListFields,
            this.columnExceptionValue,
            this.columnEventName,
            this.columnEventFields});
            this.listViewCuringFeedbacks.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewCuringFeedbacks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCuringFeedbacks.FullRowSelect = true;
            this.listViewCuringFeedbacks.Location = new System.Drawing.Point(0, 25);
            this.listViewCuringFeedbacks.Name = "listViewCuringFeedbacks";
            this.listViewCuringFeedbacks.Size = new System.Drawing.Size(787, 308);
            this.listViewCuringFeedbacks.TabIndex = 0;
            this.listViewCuringFeedbacks.UseCompatibleStateImageBehavior = false;
            this.listViewCuringFeedbacks.View = System.Windows.Forms.View.Details;
            this.listViewCuringFeedbacks.DoubleClick += new System.EventHandler(this.listViewCuringFeedbacks_DoubleClick);
            // 
            // columnIndex
            // 
            this.columnIndex.Text = "#";
            this.columnIndex.Width = 30;
            // 
            // columnFilter
            // 
            this.columnFilter.Text = "条件";
            this.columnFilter.Width = 100;
            // 
            // columnTable
            // 
            this.columnTable.Text = "反馈表";
            this.columnTable.Width = 200;
            // 
            // columnIncludeFields
            // 
            this.columnIncludeFields.Text = "包含字段";
            this.columnIncludeFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnExcludeFields
            // 
            this.columnExcludeFields.Text = "排除字段";
            this.columnExcludeFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnWebListFields
            // 
            this.columnWebListFields.Text = "前端列表";
            this.columnWebListFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnMobileListFields
            // 
            this.columnMobileListFields.Text = "手持列表";
            this.columnMobileListFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnExceptionValue
            // 
            this.columnExceptionValue.Text = "异常值";
            this.columnExceptionValue.Width = 70;
            // 
            // columnEventName
            // 
            this.columnEventName.Text = "触发事件";
            this.columnEventName.Width = 120;
            // 
            // columnEventFields
            // 
            this.columnEventFields.Text = "事件字段";
            this.columnEventFields.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iMenuEdit,
            this.toolStripSeparator1,
            this.iMenuAdd,
            this.iMenuRemove});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 76);
            // 
            // iMenuEdit
            // 
            this.iMenuEdit.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.iMenuEdit.Name = "iMenuEdit";
            this.iMenuEdit.Size = new System.Drawing.Size(100, 22);
            this.iMenuEdit.Text = "修改";
            this.iMenuEdit.Click += new System.EventHandler(this.iEdit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(97, 6);
            // 
            // iMenuAdd
            // 
            this.iMenuAdd.Name = "iMenuAdd";
            this.iMenuAdd.Size = new System.Drawing.Size(100, 22);
            this.iMenuAdd.Text = "添加";
            this.iMenuAdd.Click += new System.EventHandler(this.iAdd_Click);
            // 
            // iMenuRemove
            // 
            this.iMenuRemove.Name = "iMenuRemove";
            this.iMenuRemove.Size = new System.Drawing.Size(100, 22);
            this.iMenuRemove.Text = "删除";
            this.iMenuRemove.Click += new System.EventHandler(this.iRemove_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iAdd,
            this.iEdit,
            this.iRemove});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(787, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // iAdd
            // 
            this.iAdd.Image = global::City.CaseManager.Properties.Resources.Plus;
            this.iAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iAdd.Name = "iAdd";
            this.iAdd.Size = new System.Drawing.Size(52, 22);
            this.iAdd.Text = "添加";
            this.iAdd.Click += new System.EventHandler(this.iAdd_Click);
            // 
            // iEdit
            // 
            this.iEdit.Image = global::City.CaseManager.Properties.Resources.Wrench;
            this.iEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iEdit.Name = "iEdit";
            this.iEdit.Size = new System.Drawing.Size(52, 22);
            this.iEdit.Text = "修改";
            this.iEdit.Click += new System.EventHandler(this.iEdit_Click);
            // 
            // iRemove
            // 
            this.iRemove.Image = global::City.CaseManager.Properties.Resources.Cross;
            this.iRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.iRemove.Name = "iRemove";
            this.iRemove.Size = new System.Drawing.Size(52, 22);
            this.iRemove.Text = "删除";
            this.iRemove.Click += new System.EventHandler(this.iRemove_Click);
            // 
            // FormFilterFeedbacks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 333);
            this.Controls.Add(this.listViewCuringFeedbacks);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "FormFilterFeedbacks";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "按条件反馈配置";
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
