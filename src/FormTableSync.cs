/*
 * Compares the current database's table and field configuration with a destination database picked
 * from saved connection history, then pushes the checked differences one way into that
 * destination. Choosing a destination runs Parse, which reads tables and fields from the current
 * database and then, inside an Access.Scope for the destination connection string, from the
 * destination. It fills one SyncPair per source table, whose DiffType flags and field lists record
 * what differs. ReloadSyncPairs draws those pairs in the grouped list. iOK_Click sends the checked
 * pairs through a confirmation dialog to Go, which applies the changes inside the destination
 * scope and then parses again. _syncPairs and _currentConnectionContent are shared state: the
 * first is null while no destination is chosen, and the second is the combo box item the list
 * currently reflects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace City.CaseManager
{
    public partial class FormTableSync : Form
    {
        /// <summary>
        /// Control fields created and laid out by InitializeComponent in the designer part of this
        /// class.
        /// </summary>
        private Button iCancel;
        private Button iOK;
        private ComboBox comboBoxDestination;
        private Label label2;
        private ListView listViewTables;
        private ColumnHeader columnName;
        private ColumnHeader columnDbTable;
        private ColumnHeader columnFieldInfo;
        private ColumnHeader columnFieldMiss;
        private ColumnHeader columnFieldExtra;
        private ColumnHeader columnStatus;
        private ProgressBar progressBar;
        private CheckBox checkBoxHide;
        private LinkLabel iNotice;
        /// <summary>
        /// Result of the latest successful Parse, one entry per source table. It is null while the
        /// "&lt;请选择&gt;" placeholder is selected or after a refresh fails. ReloadSyncPairs iterates
        /// it, so it must be set before that method runs.
        /// </summary>
        private List<SyncPair> _syncPairs = null;
        /// <summary>
        /// The combo box item the list view currently reflects: a placeholder string or a
        /// ConnectionContent. The selection handler compares against it to ignore re-entrant
        /// selection changes, and restores it when a new choice is abandoned.
        /// </summary>
        private object _currentConnectionContent = null;

        /// <summary>
        /// InitializeComponent must run first because it attaches the SelectedIndexChanged handler.
        /// ReloadDestConnections then selects index 0, which fires that handler with the
        /// "&lt;请选择&gt;" placeholder and so fills the initial plain table list.
        /// </summary>
        public FormTableSync()
        {
            this.InitializeComponent();
            VistaUI.SetDoubleBuffered(listViewTables);
            VistaUI.SetVistaTheme(listViewTables);
            ReloadDestConnections();
        }

        /// <summary>
        /// Fills the list with every table from the six Access queries, one group per query, and no
        /// comparison data. Each row gets five "-" placeholders so it has cells for all six
        /// columns. The row Tag is the Table itself, not a SyncPair, so iOK_Click will skip these
        /// rows.
        /// </summary>
        private void ReloadTables()
        {
            listViewTables.BeginUpdate();
            listViewTables.Items.Clear();
            listViewTables.Groups.Clear();

            var groupInfos = new[]
                                 {
                                     new KeyValuePair<ListViewGroup, List<Table>>(
                                         listViewTables.Groups.Add("事件表", "事件表"), Access.QueryConfiguredEventTables()),
                                     new KeyValuePair<ListViewGroup, List<Table>>(
                                         listViewTables.Groups.Add("工单表", "工单表"), Access.QueryConfiguredCaseTables()),
                                     new KeyValuePair<ListViewGroup, List<Table>>(
                                         listViewTables.Groups.Add("台账表", "台账表"),
                                         Access.QueryConfiguredLedgerTables()),
                                     new KeyValuePair<ListViewGroup, List<Table>>(
                                         listViewTables.Groups.Add("任务表", "任务表"),
                                         Access.QueryConfiguredCuringTaskTables()),
                                     new KeyValuePair<ListViewGroup, List<Table>>(
                                         listViewTables.Groups.Add("反馈表", "反馈表"),
                                         Access.QueryConfiguredCuringFeedbackTables()),
                                     new KeyValuePair<ListViewGroup, List<Table>>(
                                         listViewTables.Groups.Add("其他表", "其他表"), Access.QueryUnconfiguredTables())
                                 };
            // Rows are added group by group in array order, so the category order of the array is
            // the display order.
            foreach (var info in groupInfos)
            {
                foreach (Table t in info.Value)
                {
                    ListViewItem lvi = listViewTables.Items.Add(t.ToString());
                    lvi.SubItems.Add("-");
                    lvi.SubItems.Add("-");
                    lvi.SubItems.Add("-");
                    lvi.SubItems.Add("-");
                    lvi.SubItems.Add("-");
                    lvi.Tag = t;
                    lvi.Group = info.Key;
                }
            }
            listViewTables.EndUpdate();
        }

        /// <summary>
        /// Redraws the same six groups, but matches each table to its entry in _syncPairs by a
        /// case-insensitive name comparison and fills the status columns from that pair. Cell order
        /// follows the designer column order: check result, physical table, differing fields,
        /// missing fields, extra fields.
        /// </summary>
        private void ReloadSyncPairs()
        {
            listViewTables.BeginUpdate();
            listViewTables.Items.Clear();
            listViewTables.Groups.Clear();

            var groupInfos = new[]
                                 {
                                     new KeyValuePair<ListViewGroup, List<Table>>(
                                         listViewTables.Groups.Add("事件表", "事件表"), Access.QueryConfiguredEventTables()),
                                     new KeyValuePair<ListViewGroup, List<Table>>(
                                         listViewTables.Groups.Add("工单表", "工单表"), Access.QueryConfiguredCaseTables()),
                                     new KeyValuePair<ListViewGroup, List<Table>>(
                                         listViewTables.Groups.Add("台账表", "台账表"),
                                         Access.QueryConfiguredLedgerTables()),
                                     new KeyValuePair<ListViewGroup, List<Table>>(
                                         listViewTables.Groups.Add("任务表", "任务表"),
                                         Access.QueryConfiguredCuringTaskTables()),
                                     new KeyValuePair<ListViewGroup, List<Table>>(
                                         listViewTables.Groups.Add("反馈表", "反馈表"),
                                         Access.QueryConfiguredCuringFeedbackTables()),
                                     new KeyValuePair<ListViewGroup, List<Table>>(
                                         listViewTables.Groups.Add("其他表", "其他表"), Access.QueryUnconfiguredTables())
                                 };
            foreach (var info in groupInfos)
            {
                foreach (Table t in info.Value)
                {
                    ListViewItem lvi = listViewTables.Items.Add(t.ToString());
                    lvi.Tag = t;
                    lvi.Group = info.Key;
                    SyncPair pair = null;
                    // Linear search that stops at the first pair whose source table name matches,
                    // ignoring case.
                    foreach (SyncPair p in _syncPairs)
                    {
                        if (string.Compare(p.SrcTable.Name, t.Name, true) != 0) continue;
                        pair = p;
                        break;
                    }
                    // A table with no pair stays greyed out and keeps its Table tag, so it cannot
                    // be synced even if its row is checked.
                    if (pair == null)
                    {
                        lvi.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                        lvi.SubItems.Add("-");
                        lvi.SubItems.Add("-");
                        lvi.SubItems.Add("-");
                        lvi.SubItems.Add("-");
                        lvi.SubItems.Add("-");
                    }
                    else
                    {
                        // The Tag is swapped to the pair here, which is the only way a row becomes
                        // eligible in iOK_Click.
                        lvi.Tag = pair;
                        if (pair.DiffType == SyncDiffType.None)
                        {
                            // Identical tables are added and then removed when hiding is on. With
                            // hiding off they are shown in grey as "相同", and they remain
                            // checkable.
                            if (checkBoxHide.Checked) lvi.Remove();
                            else
                            {
                                lvi.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                                lvi.SubItems.Add("相同");
                                lvi.SubItems.Add("-");
                                lvi.SubItems.Add("-");
                                lvi.SubItems.Add("-");
                                lvi.SubItems.Add("-");
                            }
                        }
                        else
                        {
                            // Without turning this off, each row uses the item style for all its
                            // cells, and the per-cell colours set below would be ignored.
                            lvi.UseItemStyleForSubItems = false;
                            lvi.ForeColor = Color.Purple;
                            lvi.SubItems.Add("有差异").ForeColor = Color.Purple;
                            // A missing physical table takes precedence over column differences.
                            // For example, flags MissDbTable|MissDbColumn show "缺少", not "不同".
                            if ((pair.DiffType & SyncDiffType.MissDbTable) != 0)
                                lvi.SubItems.Add("缺少").ForeColor = Color.DarkGreen;
                            else if ((pair.DiffType & (SyncDiffType.MissDbColumn |
                                      SyncDiffType.DiffDbColumn |
                                      SyncDiffType.DiffDbColumnLength)) != 0)
                                lvi.SubItems.Add("不同").ForeColor = Color.Crimson;
                            else
                                lvi.SubItems.Add("-");
                            if (pair.DiffFields.Count > 0)
                                lvi.SubItems.Add(pair.DiffFields.Count + " 个").ForeColor = Color.DarkGreen;
                            else
                                lvi.SubItems.Add("-");
                            if (pair.MissFields.Count > 0)
                                lvi.SubItems.Add(pair.MissFields.Count + " 个").ForeColor = Color.DarkGreen;
                            else
                                lvi.SubItems.Add("-");
                            if (pair.ExtraFields.Count > 0)
                                lvi.SubItems.Add(pair.ExtraFields.Count + " 个").ForeColor = Color.Crimson;
                            else
                                lvi.SubItems.Add("-");
                        }
                    }
                }
            }
            listViewTables.EndUpdate();
        }

        /// <summary>
        /// Reads saved connections from the "History" registry subkey, one subkey per connection.
        /// It returns an empty list when the key does not exist. Passwords pass through
        /// AppRegistry.Unprotect.
        /// </summary>
        private List<ConnectionContent> LoadHistory()
        {
            var lst = new List<ConnectionContent>();
            using (RegistryKey key = AppRegistry.Root.OpenSubKey("History"))
            {
                if (key == null) return lst; // first time, don't have history yet

                foreach (string sc in key.GetSubKeyNames())
                {
                    using (RegistryKey skey = key.OpenSubKey(sc))
                    {
                        // try to convert to serverConnection
                        var sci = new ConnectionContent();
                        sci.DataSource = Convert.ToString(skey.GetValue("DataSource", ""));
                        sci.UserID = Convert.ToString(skey.GetValue("UserID", ""));
                        sci.Password = AppRegistry.Unprotect(skey.GetValue("Password", ""));
                        sci.InitialCatalog = Convert.ToString(skey.GetValue("InitialCatalog", ""));
                        sci.Remember = Convert.ToBoolean(skey.GetValue("Remember", false));
                        // An entry with no stored Time value is stamped with the current time.
                        sci.Time = Convert.ToDateTime(skey.GetValue("Time", DateTime.Now));

                        // Entries without a DataSource are dropped, so every returned connection
                        // names a server.
                        if (string.IsNullOrEmpty(sci.DataSource)) continue;
                        lst.Add(sci);
                    }
                }
            }

            return lst;
        }

        /// <summary>
        /// Builds the list as the placeholder, then each history entry, then "&lt;其他数据库&gt;" last.
        /// The selection handler relies on that final item staying last when it inserts new
        /// connections just before it.
        /// </summary>
        private void ReloadDestConnections()
        {
            comboBoxDestination.Items.Add("<请选择>");
            foreach (ConnectionContent cci in LoadHistory())
                comboBoxDestination.Items.Add(cci);

            comboBoxDestination.Items.Add("<其他数据库>");

            comboBoxDestination.SelectedIndex = 0;
        }

        /// <summary>
        /// Drives all list refreshes. A placeholder string either resets to the plain table list or
        /// opens the connection dialog. A ConnectionContent triggers Parse. Setting SelectedItem
        /// from inside this handler re-enters it, and the equality check on the first line makes
        /// those nested calls return at once.
        /// </summary>
        private void comboBoxDestination_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxDestination.SelectedItem == _currentConnectionContent) return;
            if (comboBoxDestination.SelectedItem == null) return;
            if (comboBoxDestination.SelectedItem is String)
            {
                switch (comboBoxDestination.SelectedItem as string)
                {
                    // Returning here skips the final focus step, and _currentConnectionContent is
                    // updated explicitly before leaving.
                    case "<请选择>":
                        _syncPairs = null;
                        ReloadTables();
                        _currentConnectionContent = comboBoxDestination.SelectedItem;
                        return;
                    case "<其他数据库>":
                        break;
                    // Any other string item is ignored and the previous state is kept.
                    default:
                        return;
                }

                // ask for a new connection
                FormConnect form = null;
                bool ok = false;
                // The connection dialog is shown inside an Access.Scope created with null.
                using (new Access.Scope(null))
                {
                    form = new FormConnect(false);
                    if (form.ShowDialog() == DialogResult.OK)
                        ok = true;
                    form.Dispose();
                }

                if (ok == false)
                {
                    // On cancel, this reselects the previous item. The nested handler call sees it
                    // equals _currentConnectionContent and returns without reloading.
                    comboBoxDestination.SelectedItem = _currentConnectionContent;
                    return;
                }

                comboBoxDestination.SelectedItem = _currentConnectionContent; // Mono 插入项时选中序号不变
                // Inserts the new connection just before "<其他数据库>". For example, with items
                // placeholder, A, B, "<其他数据库>", the count is 4, so it goes in at index 3.
                comboBoxDestination.Items.Insert(comboBoxDestination.Items.Count - 1, form.ConnectionContent);
                // Selecting the new item re-enters this handler through the ConnectionContent
                // branch, which parses and reloads. The outer call then only records the selection
                // and moves focus.
                comboBoxDestination.SelectedItem = form.ConnectionContent;
            }
            else if (comboBoxDestination.SelectedItem is ConnectionContent)
            {
                var cci = comboBoxDestination.SelectedItem as ConnectionContent;

                try
                {
                    // If Parse throws, _syncPairs keeps its previous value because the assignment
                    // never happens.
                    using (new WaitCursor()) _syncPairs = Parse(cci.ConnectionString);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                    // Reverts to the previous selection, so the list and _currentConnectionContent
                    // still describe the last destination that parsed successfully.
                    comboBoxDestination.SelectedItem = _currentConnectionContent;
                    return;
                }

                ReloadSyncPairs();
            }

            _currentConnectionContent = comboBoxDestination.SelectedItem;
            listViewTables.Focus();
        }

        /// <summary>
        /// Builds the comparison in three passes and reports progress as one step per source table
        /// in each of the first two passes. For example, 10 source tables give a maximum of 20.
        /// Tables that exist only in the destination get no pair.
        /// </summary>
        private List<SyncPair> Parse(string connectionString)
        {
            var pairs = new List<SyncPair>();

            // 1) query all tables data, CaseManager at first, then destination
            var srcTables = Access.QueryTables();
            List<Table> destTables;
            using (new Access.Scope(connectionString))
            {
                destTables = Access.QueryTables();
            }
            // Progress must be configured before the loops, because each loop increments Value.
            progressBar.Minimum = 0;
            progressBar.Maximum = srcTables.Count*2;
            progressBar.Value = 0;

            // 2) query and check each tables
            // 2.1) query from CaseManager
            foreach (Table st in srcTables)
            {
                var pair = new SyncPair();
                List<Field> fs = Access.QueryAllFields(st.Name);
                pair.TableName = st.Name;
                pair.SrcTable = st;
                pair.SrcFields = fs;
                pair.SrcDbTable = GetDbTable(st.Name, fs);
                pairs.Add(pair);
                progressBar.Value++;
            }

            // 2.2) query from destination
            using (new Access.Scope(connectionString))
            {
                foreach (SyncPair pair in pairs)
                {
                    // Destination tables are matched by a case-insensitive name comparison.
                    // DestTable stays null when there is no match, and ParseTableAndFieldsInfo
                    // then flags the table configuration as missing.
                    foreach (Table dt in destTables)
                    {
                        if (string.Compare(pair.SrcTable.Name, dt.Name, true) != 0) continue;
                        pair.DestTable = dt;
                        break;
                    }
                    // Destination fields are queried by the source table name whether or not a
                    // configured destination table was found.
                    pair.DestFields = Access.QueryAllFields(pair.SrcTable.Name);
                    // GetDbTable returns null when no stored column exists, which
                    // ParseDbTableAndColumns treats as a missing physical table.
                    pair.DestDbTable = GetDbTable(pair.SrcTable.Name, pair.DestFields);
                    progressBar.Value++;
                }
            }

            // 3) parse different
            foreach (SyncPair pair in pairs)
            {
                ParseDbTableAndColumns(pair);
                ParseTableAndFieldsInfo(pair);
            }
            // Forces the bar to full after the comparison pass, which adds no steps of its own.
            progressBar.Value = progressBar.Maximum;

            return pairs;
        }

        /// <summary>
        /// Sets the physical-structure flags. It does nothing when the source has no physical
        /// columns. Only source columns are checked, so extra columns in the destination are never
        /// reported. Each column records at most one problem: missing is checked first, then type,
        /// then length.
        /// </summary>
        private void ParseDbTableAndColumns(SyncPair sp)
        {
            if (sp.SrcDbTable == null) return;

            if (sp.DestDbTable == null)
            {
                sp.DiffType |= SyncDiffType.MissDbTable;
            }
            else
            {
                foreach (DbColumn sc in sp.SrcDbTable.Columns)
                {
                    // compare name
                    DbColumn dc = null;
                    foreach (DbColumn c in sp.DestDbTable.Columns)
                    {
                        if (Utilties.CompareString(sc.Name, c.Name, true) != 0) continue;
                        dc = c;
                        break;
                    }

                    // miss column
                    if (dc == null)
                    {
                        sp.MissDbColumns.Add(sc);
                        sp.DiffType |= SyncDiffType.MissDbColumn;
                        continue;
                    }

                    // parse type and length
                    string scType, dcType;
                    int scLength, dcLength;
                    // Each type string is split by Initialization.ParseColumnType into a type name
                    // and a length, and the two parts are compared separately.
                    Initialization.ParseColumnType(sc.Type, out scType, out scLength);
                    Initialization.ParseColumnType(dc.Type, out dcType, out dcLength);

                    // diff types
                    if (Utilties.CompareString(scType, dcType, true) != 0)
                    {
                        sp.DiffDbColumns.Add(sc);
                        sp.DiffType |= SyncDiffType.DiffDbColumn;
                        continue;
                    }

                    // diff lengths
                    if (scType.ToLower().Contains("var") && scLength != dcLength)
                    {
                        sp.DiffLengthDbColumns.Add(sc);
                        sp.DiffType |= SyncDiffType.DiffDbColumnLength;
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the configuration flags. Table settings are compared with Table.Equals, then fields
        /// are compared in both directions by case-insensitive name. Fields with ID below 1 are
        /// left out on both sides.
        /// </summary>
        private void ParseTableAndFieldsInfo(SyncPair sp)
        {
            if (sp.DestTable == null)
            {
                sp.DiffType |= SyncDiffType.MissTableInfo;
            }
            else
            {
                if (!sp.SrcTable.Equals(sp.DestTable))
                    sp.DiffType |= SyncDiffType.DiffTableInfo;
            }

            foreach (Field sf in sp.SrcFields)
            {
                if (sf.ID < 1) continue; // virtual field

                Field df = null;
                foreach (Field f in sp.DestFields)
                {
                    if (Utilties.CompareString(sf.Name, f.Name, true) != 0) continue;
                    df = f;
                    break;
                }

                // A destination field that exists only as a virtual entry counts as missing, so Go
                // will add it through Access.AddField.
                if (df == null || df.ID < 1) // not found or virtual field
                {
                    sp.MissFields.Add(sf);
                    sp.DiffType |= SyncDiffType.MissFieldInfo;
                }
                else
                {
                    // An order difference raises its own flag but does not put the field into
                    // DiffFields. Only a failed Equals does that.
                    if (sf.Order != df.Order)
                        sp.DiffType |= SyncDiffType.DiffFieldOrder;
                    if (sf.Equals(df)) continue;

                    sp.DiffFields.Add(sf);
                    sp.DiffType |= SyncDiffType.DiffFieldInfo;
                }
            }

            // Reverse pass: non-virtual destination fields with no non-virtual source counterpart
            // become ExtraFields. Go removes them only when the confirmation dialog allows it.
            foreach (Field df in sp.DestFields)
            {
                if (df.ID < 1) continue;

                Field sf = null;
                foreach (Field f in sp.SrcFields)
                {
                    if (Utilties.CompareString(df.Name, f.Name, true) != 0) continue;
                    sf = f;
                    break;
                }

                if (sf == null || sf.ID < 1)
                {
                    sp.ExtraFields.Add(df);
                    sp.DiffType |= SyncDiffType.ExtraFieldInfo;
                }
            }
        }

        /// <summary>
        /// Derives the physical column layout from field configuration. Fields whose StoreType
        /// equals the "缺少字段" marker have no column and are skipped. It returns null when no column
        /// remains, so callers treat such a table as having no physical structure.
        /// </summary>
        private DbTable GetDbTable(string tableName, List<Field> fields)
        {
            var dt = new DbTable();
            var lst = new List<DbColumn>();
            bool hasIdentity = false;

            foreach (Field f in fields)
            {
                if (f.StoreType == "缺少字段") continue;

                // The name check is case-sensitive. Only a field named exactly "ID" becomes the
                // NOT NULL identity column and sets Primary. All other columns are nullable.
                if (f.Name == "ID")
                {
                    hasIdentity = true;
                    lst.Add(new DbColumn(f.Name, f.StoreType, "IDENTITY(1,1)", "NOT NULL"));
                }
                else
                {
                    lst.Add(new DbColumn(f.Name, f.StoreType, "", "NULL"));
                }
            }

            if (lst.Count < 1) return null;

            dt.Name = tableName;
            dt.Columns = lst.ToArray();
            if (hasIdentity) dt.Primary = "ID";

            return dt;
        }

        /// <summary>
        /// Applies the pairs to the database held in _currentConnectionContent, inside that
        /// connection's Access.Scope, while FormGo shows status. For each pair it fixes the
        /// physical structure first, then table configuration, then field configuration. Nothing
        /// happens unless the current selection is a ConnectionContent.
        /// </summary>
        private void Go(List<SyncPair> syncPairs, bool allowRemoveExtra, bool allowChangeFieldType, bool allowReduceFieldLength)
        {
            if (_currentConnectionContent == null) return;
            if (!(_currentConnectionContent is ConnectionContent)) return;
            var cci = _currentConnectionContent as ConnectionContent;
            string log = "";

            using (var fg = new FormGo(true))
            {
                using (new Access.Scope(cci.ConnectionString))
                {
                    foreach (SyncPair sp in syncPairs)
                    {
                        string temp = "";
                        string text = sp.SrcTable.Name;
                        // The status label appends the alias only when it is present and differs
                        // from the name.
                        if (!string.IsNullOrEmpty(sp.SrcTable.Alias) && sp.SrcTable.Alias != sp.SrcTable.Name)
                            text += string.Format(" ({0})", sp.SrcTable.Alias);

                        if ((sp.DiffType &
                             (SyncDiffType.MissDbTable | SyncDiffType.MissDbColumn |
                              SyncDiffType.DiffDbColumn | SyncDiffType.DiffDbColumnLength)) != 0)
                        {
                            fg.StatusText = "正在修改表结构 " + text;
                            // The source layout is passed as the target shape. The two options
                            // from the confirmation dialog control whether type changes and length
                            // reductions are allowed. Each call's text is appended to log.
                            Initialization.FixTableAndColumns(sp.SrcDbTable, ref temp, allowChangeFieldType,
                                                              allowReduceFieldLength);
                            log += temp;
                        }

                        if ((sp.DiffType & SyncDiffType.MissTableInfo) == SyncDiffType.MissTableInfo)
                        {
                            fg.StatusText = "正在补充表配置 " + text;
                            // Creates the missing table record, then copies the template and
                            // interface settings onto the returned table before saving.
                            var dt = Access.AddTable(sp.SrcTable.Name, sp.SrcTable.Alias);
                            dt.OfficeTmpl = sp.SrcTable.OfficeTmpl;
                            dt.WebTmpl = sp.SrcTable.WebTmpl;
                            dt.Interface = sp.SrcTable.Interface;
                            Access.UpdateTable(dt);
                        }

                        if ((sp.DiffType & SyncDiffType.DiffTableInfo) == SyncDiffType.DiffTableInfo)
                        {
                            fg.StatusText = "正在修改表配置 " + text;
                            // Builds a new Table that carries the destination ID and the source
                            // values, so UpdateTable overwrites the existing destination record
                            // with the source settings.
                            var dt = new Table();
                            dt.ID = sp.DestTable.ID;
                            dt.Name = sp.SrcTable.Name;
                            dt.Alias = sp.SrcTable.Alias;
                            dt.OfficeTmpl = sp.SrcTable.OfficeTmpl;
                            dt.WebTmpl = sp.SrcTable.WebTmpl;
                            dt.Interface = sp.SrcTable.Interface;
                            Access.UpdateTable(dt);
                        }

                        // Any field-level flag triggers all three steps: add the missing fields,
                        // remove extra fields if allowed, and update every matched field.
                        if ((sp.DiffType &
                             (SyncDiffType.MissFieldInfo | SyncDiffType.DiffFieldOrder |
                              SyncDiffType.DiffFieldInfo | SyncDiffType.ExtraFieldInfo)) != 0)
                        {
                            fg.StatusText = "正在同步字段配置 " + text;

                            // add
                            foreach (Field mf in sp.MissFields)
                            {
                                Access.AddField(sp.TableName, mf);
                            }

                            // remove
                            if (allowRemoveExtra)
                            {
                                foreach (Field ef in sp.ExtraFields)
                                {
                                    // Extra fields are removed by their destination ID, which was
                                    // captured during Parse.
                                    Access.RemoveField(ef.ID);
                                }
                            }

                            // update
                            foreach (Field sf in sp.SrcFields)
                            {
                                if (sf.ID < 1) continue;

                                Field df = null;
                                foreach (Field f in sp.DestFields)
                                {
                                    if (Utilties.CompareString(sf.Name, f.Name, true) != 0) continue;
                                    df = f;
                                    break;
                                }

                                if (df == null || df.ID < 1) continue;

                                df.Alias = sf.Alias;
                                df.Group = sf.Group;
                                df.Shape = sf.Shape;
                                df.Unit = sf.Unit;
                                df.Config = sf.Config;
                                df.Preset = sf.Preset;
                                df.RowSpan = sf.RowSpan;
                                df.ColSpan = sf.ColSpan;
                                df.ReadOnly = sf.ReadOnly;
                                df.ValidationRule = sf.ValidationRule;
                                df.EditableLater = sf.EditableLater;
                                df.SyncEvent = sf.SyncEvent;
                                df.ExceptionValue = sf.ExceptionValue;
                                // Order is copied along with the other settings, which is how a
                                // DiffFieldOrder difference is resolved.
                                df.Order = sf.Order;
                                Access.UpdateField(df);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects the checked rows that carry a SyncPair and asks for confirmation with a tip
        /// naming the source and destination. It then runs Go and parses again so the list shows
        /// what remains different.
        /// </summary>
        private void iOK_Click(object sender, EventArgs e)
        {
            if (_syncPairs == null) return;
            if (_currentConnectionContent == null) return;
            if (!(_currentConnectionContent is ConnectionContent)) return;

            var src = new List<SyncPair>();
            foreach (ListViewItem lvi in listViewTables.CheckedItems)
            {
                var pair = lvi.Tag as SyncPair;
                if (pair == null) continue;

                bool exist = false;
                foreach (SyncPair sp in src)
                {
                    // Pairs are de-duplicated by source table ID, so the same table checked on
                    // more than one row is synced once.
                    if (sp.SrcTable.ID != pair.SrcTable.ID) continue;
                    exist = true;
                    break;
                }

                if (exist) continue;
                src.Add(pair);
            }

            if (src.Count < 1)
            {
                MessageBox.Show("请在需要同步的表前打'√'。");
                return;
            }

            var dest = _currentConnectionContent as ConnectionContent;
            // The destination is written through its ToString, which is the same text shown in the
            // combo box.
            var tip = string.Format("将 [{0}\\{1}] 的数据同步到 [{2}]\r\n【注意】将被修改的数据库是 [{2}]", Access.Connection.DataSource,
                                    Access.Connection.Database, dest);
            using (var ffts = new FormTableSyncConfirm(src, tip))
            {
                if (ffts.ShowDialog(this) != DialogResult.OK) return;

                Go(src, ffts.AllowRemoveExtra, ffts.AllowChangeFieldType, ffts.AllowReduceFieldLength);
            }
            MessageBox.Show("数据同步完成！");

            // After syncing, the comparison is refreshed against the same destination. If that
            // fails, the view falls back to the plain table list with no pairs, so OK stops acting
            // until a destination is chosen again.
            try
            {
                using (new WaitCursor()) _syncPairs = Parse(dest.ConnectionString);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                _syncPairs = null;
                ReloadTables();
                return;
            }
            ReloadSyncPairs();
        }

        /// <summary>
        /// With no pairs loaded, the list holds no comparison rows to hide or show, so nothing is
        /// redrawn.
        /// </summary>
        private void checkBoxHide_CheckedChanged(object sender, EventArgs e)
        {
            if (_syncPairs == null) return;
            ReloadSyncPairs();
        }

        /// <summary>
        /// Shows a fixed explanation of what the one-way sync does not handle, and suggests running
        /// it again in the reverse direction.
        /// </summary>
        private void iNotice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("工具同步是单向的，有处理不完全的情况：\r\n1. 工具不处理目标数据库中存在，但当前数据库中不存在的表；\r\n2. 即便“检查结果”列显示“相同”，也不排除目标数据库中存在多余的物理字段。\r\n\r\n如需双向完全同步，请切换当前数据库，再反向做一次同步。");
        }
    }
}
