/*
 * Lets the user tick event types in a grouped, checkable list and returns the choice as a
 * comma-separated string of event names. The constructor stores the incoming string, and
 * ReloadEvents fills the list from Access.QueryEventTypes, ticking each item whose name appears in
 * that string. On OK, UpdateSelectedEvents merges the ticks back into the string, which
 * EditEventTypes then returns. Any other dialog result returns the caller's original string
 * unchanged. Names that have no item in the list survive the merge, because only listed names are
 * added or removed.
 */
using System;
using System.Collections.Generic;

namespace City.CaseManager
{
public class FormSelectEventTypes : System.Windows.Forms.Form
{
    public static string EditEventTypes(System.Windows.Forms.IWin32Window owner, string selectedEvents)
    {
        using (FormSelectEventTypes form = new FormSelectEventTypes(selectedEvents))
        {
            if (form.ShowDialog(owner) != System.Windows.Forms.DialogResult.OK)
                return selectedEvents;
            return form._selectedEvents;
        }
    }

    private System.Windows.Forms.ListView listViewEvents;
    private System.Windows.Forms.ColumnHeader columnIndex;
    private System.Windows.Forms.ColumnHeader columnName;
    private System.Windows.Forms.ColumnHeader columnTable;
    private System.Windows.Forms.ColumnHeader columnCode;
    private System.Windows.Forms.LinkLabel iSelectAll;
    private System.Windows.Forms.LinkLabel iSelectReverse;
    private System.Windows.Forms.Button iOK;
    private System.Windows.Forms.Button iCancel;

    /// <summary>
    /// Comma-separated event names; null is treated by both readers as an empty list.
    /// </summary>
    private string _selectedEvents = null;

    public FormSelectEventTypes(string selectedEvents)
    {
        this.InitializeComponent();
        this._selectedEvents = selectedEvents;
        ReloadEvents();
    }
    /// <summary>
    /// Remembers the selected and focused items by event ID before clearing, then marks the
    /// matching items in the rebuilt list; on the call from the constructor the list is still
    /// empty, so nothing is restored.
    /// </summary>
    void ReloadEvents()
    {
        List<int> oldIDs = new List<int>();
        foreach (System.Windows.Forms.ListViewItem item in this.listViewEvents.SelectedItems)
        {
            EventType et = item.Tag as EventType;
            oldIDs.Add(et.ID);
        }
        int oldIDFocused = 0;
        if (this.listViewEvents.FocusedItem != null)
            oldIDFocused = (this.listViewEvents.FocusedItem.Tag as EventType).ID;

        this.listViewEvents.BeginUpdate();
        this.listViewEvents.Items.Clear();
        this.listViewEvents.Groups.Clear();

        List<string> selectedEvents = new List<string>();
        if (this._selectedEvents != null)
        {
            // Empty entries are dropped, so "A,,B," yields A and B; entries are not trimmed, so "
            // B" does not match "B".
            selectedEvents.AddRange(this._selectedEvents.Split(
                new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }

        foreach (EventType et in Access.QueryEventTypes(null, null, null))
        {
            System.Windows.Forms.ListViewItem item;
            item = this.listViewEvents.Items.Add(et.Order.ToString());
            item.SubItems.Add(et.Name);
            item.SubItems.Add(et.TableName);
            item.SubItems.Add(et.Code);
            // Groups are keyed by BusinessType and created the first time a type is seen, so items
            // of one business type share a single group.
            if (this.listViewEvents.Groups[et.BusinessType] == null)
            {
                this.listViewEvents.Groups.Add(et.BusinessType, et.BusinessType);
            }
            // Ticking uses an exact, case-sensitive name match against the parsed list.
            item.Checked = selectedEvents.Contains(et.Name);
            item.Group = this.listViewEvents.Groups[et.BusinessType];
            item.UseItemStyleForSubItems = false;
            item.Tag = et;
            if (oldIDs.Contains(et.ID))
                item.Selected = true;
            if (et.ID == oldIDFocused)
                item.Focused = true;
        }
        this.listViewEvents.EndUpdate();
    }
    void UpdateSelectedEvents()
    {
        // Starts from the stored names so unlisted ones are kept, then adds each ticked name once
        // and removes each unticked one. For example, stored "A,X" with items A and B where only B
        // is ticked gives "X,B"; List.Remove drops only the first copy of a duplicated name.
        List<string> selectedEvents = new List<string>();
        if (this._selectedEvents != null)
        {
            selectedEvents.AddRange(this._selectedEvents.Split(
                new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }
        foreach (System.Windows.Forms.ListViewItem item in this.listViewEvents.Items)
        {
            EventType et = item.Tag as EventType;
            if (item.Checked)
            {
                if (!selectedEvents.Contains(et.Name))
                    selectedEvents.Add(et.Name);
            }
            else
            {
                if (selectedEvents.Contains(et.Name))
                    selectedEvents.Remove(et.Name);
            }
        }
        // If no names remain the result is an empty string, not null.
        this._selectedEvents = string.Join(",", selectedEvents.ToArray());
    }
    void iSelectAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        // Ticks every item in every group; the selection is not changed.
        foreach (System.Windows.Forms.ListViewItem item in this.listViewEvents.Items)
            item.Checked = true;
    }
    void iSelectReverse_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        // Inverts each item's tick on its own, so ticked items become unticked and the rest become
        // ticked.
        foreach (System.Windows.Forms.ListViewItem item in this.listViewEvents.Items)
            item.Checked = !item.Checked;
    }
    void iOK_Click(object sender, EventArgs e)
    {
        // Must run before DialogResult is set, since EditEventTypes reads _selectedEvents after
        // the dialog closes.
        UpdateSelectedEvents();
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }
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
        this.listViewEvents = new System.Windows.Forms.ListView();
        this.columnIndex = new System.Windows.Forms.ColumnHeader();
        this.columnName = new System.Windows.Forms.ColumnHeader();
        this.columnTable = new System.Windows.Forms.ColumnHeader();
        this.columnCode = new System.Windows.Forms.ColumnHeader();
        this.iSelectAll = new System.Windows.Forms.LinkLabel();
        this.iSelectReverse = new System.Windows.Forms.LinkLabel();
        this.iOK = new System.Windows.Forms.Button();
        this.iCancel = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // listViewEvents
        // 
        this.listViewEvents.CheckBoxes = true;
        this.listViewEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnIndex,
            this.columnName,
            this.columnTable,
            this.columnCode});
        this.listViewEvents.FullRowSelect = true;
        this.listViewEvents.Location = new System.Drawing.Point(12, 12);
        this.listViewEvents.MultiSelect = false;
        this.listViewEvents.Name = "listViewEvents";
        this.listViewEvents.Size = new System.Drawing.Size(342, 336);
        this.listViewEvents.TabIndex = 0;
        this.listViewEvents.UseCompatibleStateImageBehavior = false;
        this.listViewEvents.View = System.Windows.Forms.View.Details;
        // 
        // columnIndex
        // 
        this.columnIndex.Text = "#";
        this.columnIndex.Width = 30;
        // 
        // columnName
        // 
        this.columnName.Text = "事件名称";
        this.columnName.Width = 120;
        // 
        // columnTable
        // 
        this.columnTable.Text = "事件主表";
        this.columnTable.Width = 110;
        // 
        // columnCode
        // 
        this.columnCode.Text = "编码";
        this.columnCode.Width = 50;
        // 
        // iSelectAll
        // 
        this.iSelectAll.AutoSize = true;
        this.iSelectAll.Location = new System.Drawing.Point(12, 351);
        this.iSelectAll.Name = "iSelectAll";
        this.iSelectAll.Size = new System.Drawing.Size(29, 12);
        this.iSelectAll.TabIndex = 1;
        this.iSelectAll.TabStop = true;
        this.iSelectAll.Text = "全选";
        this.iSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.iSelectAll_LinkClicked);
        // 
        // iSelectReverse
        // 
        this.iSelectReverse.AutoSize = true;
        this.iSelectReverse.Location = new System.Drawing.Point(47, 351);
        this.iSelectReverse.Name = "iSelectReverse";
        this.iSelectReverse.Size = new System.Drawing.Size(29, 12);
        this.iSelectReverse.TabIndex = 2;
        this.iSelectReverse.TabStop = true;
        this.iSelectReverse.Text = "反选";
        this.iSelectReverse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.iSelectReverse_LinkClicked);
        // 
        // iOK
        // 
        this.iOK.Location = new System.Drawing.Point(198, 354);
        this.iOK.Name = "iOK";
        this.iOK.Size = new System.Drawing.Size(75, 23);
        this.iOK.TabIndex = 3;
        this.iOK.Text = "确定";
        this.iOK.UseVisualStyleBackColor = true;
        this.iOK.Click += new System.EventHandler(this.iOK_Click);
        // 
        // iCancel
        // 
        this.iCancel.Location = new System.Drawing.Point(279, 354);
        this.iCancel.Name = "iCancel";
        this.iCancel.Size = new System.Drawing.Size(75, 23);
        this.iCancel.TabIndex = 4;
        this.iCancel.Text = "取消";
        this.iCancel.UseVisualStyleBackColor = true;
        // 
        // FormSelectEventTypes
        // 
        this.AcceptButton = this.iOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.iCancel;
        this.ClientSize = new System.Drawing.Size(366, 389);
        this.Controls.Add(this.iCancel);
        this.Controls.Add(this.iOK);
        this.Controls.Add(this.iSelectReverse);
        this.Controls.Add(this.iSelectAll);
        this.Controls.Add(this.listViewEvents);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormSelectEventTypes";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "选择事件类型";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}
