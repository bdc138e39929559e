/*
 * Shows the fields of one or more database tables, plus loose external field names, as a checkable
 * list and reports which items are checked. Each setter that changes what is shown calls
 * ReloadTable. ReloadTable clears the list and queries Access.QueryFields for each table. It can
 * sort and group the fields by a first letter from getSpell, then adds the external names in their
 * own group. Reloading drops all check marks, so setters that must keep them read
 * GetSelectedFieldNames first and reapply the result with SetSelectedFieldNames.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace City.CaseManager
{
    public partial class FieldsView : UserControl
    {
        #region 外部字段操作

        /// <summary>
        /// Used as both the key and the header of the external-field group; GetExternalFieldNames
        /// finds those fields only through this key.
        /// </summary>
        public static string ExternalFieldGroupName = "(外部字段)";

        private string _tableName;//组合用
        /// <summary>
        /// Comma-separated; after the ExternalFieldNames setter runs it holds only names that
        /// actually got their own item.
        /// </summary>
        private string _externalFields;
        private bool _showAlias = true;
        private bool _groupBySpell = false;
        /// <summary>
        /// Set by every ItemChecked event, including checks made by the code itself.
        /// </summary>
        private bool _isModified = false;

        public FieldsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表名,用于组合
        /// </summary>
        public string TableName
        {
            get { return _tableName; }
            set
            {
                this._tableName = value;
                // Reloading clears all items, so earlier check marks are lost.
                ReloadTable();
                _isModified = false;
            }
        }

        public string ExternalFieldNames
        {
            get { return _externalFields; }
            set
            {
                // The checks are read before the reload wipes them, then reapplied to the rebuilt
                // list.
                string selectedFieldNames = GetSelectedFieldNames();
                this._externalFields = value;
                ReloadTable();
                // Keeps only what was added, because ReloadTable skips empty entries and names
                // already shown as table fields; with table field A, setting "A,,B" stores "B".
                _externalFields = GetExternalFieldNames();
                SetSelectedFieldNames(selectedFieldNames);
            }
        }

        /// <summary>
        /// 字段名称集合
        /// </summary>
        public string SelectedFieldNames
        {
            get { return GetSelectedFieldNames(); }
            set
            {
                // The flag is cleared last because checking items raises ItemChecked, which sets
                // it.
                ReloadTable();
                SetSelectedFieldNames(value);
                _isModified = false;
            }
        }

        /// <summary>
        /// 字段集合是否修改过
        /// </summary>
        public bool IsModified
        {
            get { return _isModified; }
            set { _isModified = value; }
        }

        /// <summary>
        /// 是否显示别名
        /// </summary>
        public bool ShowAlias
        {
            get { return _showAlias; }
            set
            {
                this._showAlias = value;
                // Unlike SelectedFieldNames, this does not reset _isModified, so the flag stays
                // set if any item is rechecked.
                string str = GetSelectedFieldNames();
                ReloadTable();
                SetSelectedFieldNames(str);
            }
        }

        /// <summary>
        /// 是否按照拼音分组
        /// </summary>
        public bool GroupBySpell
        {
            get { return _groupBySpell; }
            set
            {
                this._groupBySpell = value;
                string str = GetSelectedFieldNames();
                ReloadTable();
                SetSelectedFieldNames(str);
            }
        }

        public bool VerticalLayout
        {
            get { return listView.View == View.Details; }
            set
            {
                if (value)
                    listView.View = View.Details;
                else
                    listView.View = View.SmallIcon;
            }
        }

        #endregion

        #region 事件
        /// <summary>
        /// Raised with the ListView as sender, once per item whose check state changes, so
        /// restoring several names raises it several times.
        /// </summary>
        public event EventHandler SelectedFieldsChanged;

        #endregion

        #region 私有方法
        /// <summary>
        /// Compares only the first letter from getSpell, ignoring case, so fields that share a
        /// letter compare equal; List.Sort is unstable, so their relative order is not kept.
        /// </summary>
        private int CompareFieldNameSpell(Field x, Field y)
        {
            return string.Compare(
                getSpell(x.Name).Substring(0, 1),
                getSpell(y.Name).Substring(0, 1),
                true);
        }

        /// <summary>
        /// Uses field.ToString(), the same text ReloadTable displays when aliases are shown.
        /// </summary>
        private int CompareFieldAliasSpell(Field x, Field y)
        {
            return string.Compare(
                getSpell(x.ToString()).Substring(0, 1),
                getSpell(y.ToString()).Substring(0, 1),
                true);
        }

        private void ReloadTable()
        {
            listView.BeginUpdate();
            listView.Items.Clear();
            listView.Groups.Clear();

            if (string.IsNullOrEmpty(_tableName) && string.IsNullOrEmpty(_externalFields))
            {
                listView.EndUpdate();
                return;
            }

            List<Field> fields = new List<Field>();
            // If any table's query fails, the message is shown and the list stays empty, with no
            // external names either, because the items were already cleared and the method returns
            // early.
            try
            {
                // Empty entries from doubled or trailing commas are dropped.
                foreach (string tableName in (_tableName ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    fields.AddRange(Access.QueryFields(tableName));
            }
            catch (Exception ex)
            {
                listView.EndUpdate();
                MessageBox.Show(ex.Message);
                return;
            }
            if (_groupBySpell)
            {
                if (_showAlias)
                    fields.Sort(CompareFieldAliasSpell);
                else
                    fields.Sort(CompareFieldNameSpell);
            }
            foreach (Field field in fields)
            {
                string fieldText = field.Name;
                if (_showAlias)
                    fieldText = field.ToString();
                ListViewGroup group = null;

                // The group key is built from the displayed text, so the groups line up with the
                // sort chosen above.
                if (_groupBySpell)
                {
                    string key = "拼音：" + getSpell(fieldText).Substring(0, 1);
                    if (listView.Groups[key] == null)
                    {
                        listView.Groups.Add(key, key);
                    }
                    group = listView.Groups[key];
                }
                else
                {
                    if (string.IsNullOrEmpty(field.Group))
                    {
                        if (listView.Groups["未分组"] == null)
                        {
                            listView.Groups.Add("未分组", "未分组");
                        }
                        group = listView.Groups["未分组"];
                    }
                    else
                    {
                        if (listView.Groups[field.Group] == null)
                        {
                            listView.Groups.Add(field.Group, field.Group);
                        }
                        group = listView.Groups[field.Group];
                    }
                }

                // The field name is the item key used by SetSelectedFieldNames and the external
                // check; ListView key lookups ignore case and return the first item when names
                // repeat.
                ListViewItem item = listView.Items.Add(field.Name, fieldText, "");
                item.Tag = field;
                item.Group = group;
            }

            //处理外部字段
            if (!string.IsNullOrEmpty(_externalFields))
            {
                foreach (string fieldName in _externalFields.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // A name already shown as a table field is not added a second time.
                    if (listView.Items.ContainsKey(fieldName))
                    {
                        continue;
                    }
                    Field field = new Field();
                    field.Name = fieldName;
                    if (listView.Groups[ExternalFieldGroupName] == null)
                        listView.Groups.Add(ExternalFieldGroupName, ExternalFieldGroupName);
                    ListViewItem item = listView.Items.Add(fieldName, fieldName, "");
                    item.Tag = field;
                    item.Group = listView.Groups[ExternalFieldGroupName];
                }
            }
            listView.EndUpdate();
        }

        public string GetSelectedFieldNames()
        {
            string fieldStr = "";
            foreach (ListViewItem item in listView.Items)
            {
                if (item.Checked)
                {
                    Field field = item.Tag as Field;
                    // The result follows list order; the leading comma is trimmed below, and with
                    // nothing checked the method returns an empty string.
                    fieldStr += "," + field.Name;
                }
            }
            return fieldStr.Trim(new char[] { ',' });
        }

        public void SetSelectedFieldNames(string fieldNames)
        {
            listView.BeginUpdate();
            // Everything is unchecked first, so the checked set becomes exactly the given names
            // that exist as items; unknown names are ignored.
            foreach (ListViewItem item in listView.Items)
                item.Checked = false;
            if (string.IsNullOrEmpty(fieldNames))
            {
                listView.EndUpdate();
                return;
            }
            foreach (string fieldName in fieldNames.Split(','))
            {
                if (string.IsNullOrEmpty(fieldName)) continue;
                if (listView.Items.ContainsKey(fieldName))
                    listView.Items[fieldName].Checked = true;
            }
            listView.EndUpdate();
        }

        public string GetExternalFieldNames()
        {
            if (listView.Groups[ExternalFieldGroupName] == null) return "";
            List<string> list = new List<string>();
            foreach (ListViewItem item in listView.Groups[ExternalFieldGroupName].Items)
            {
                Field field = item.Tag as Field;
                list.Add(field.Name);
            }
            return string.Join(",", list.ToArray());
        }

        /// <summary>
        /// Linear, case-insensitive search over all items, external ones included; returns the
        /// first match or null.
        /// </summary>
        public Field GetField(string fieldName)
        {
            foreach (ListViewItem item in listView.Items)
            {
                Field field = item.Tag as Field;
                if (string.Compare(field.Name, fieldName, true) == 0)
                    return field;
            }
            return null;
        }

        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            _isModified = true;
            if (SelectedFieldsChanged != null)
                SelectedFieldsChanged(sender, e);
        }

        /// <summary>
        /// 根据输入的汉字返回其拼音的首字母
        /// </summary>
        private string getSpell(string cnChar)
        {
            // Only the first two bytes count: they form one code that is looked up in the
            // ascending bounds below. Input of a single byte, such as "A", is returned unchanged.
            byte[] arrCN = Encoding.GetEncoding("GB2312").GetBytes(cnChar);
            if (arrCN.Length > 1)
            {
                int area = arrCN[0];
                int pos = arrCN[1];
                // For example, bytes 200 and 10 give 200 * 256 + 10 = 51210.
                int code = (area << 8) + pos;
                int[] areacode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 
                                   48119, 48119, 49062, 49324, 49896, 50371, 50614,
                                   50622, 50906, 51387, 51446, 52218, 52698, 52698, 52698,
                                   52980, 53689, 54481 };
                // Index i matches when the code is at least areacode[i] and below the next bound,
                // and the result is the letter 65 + i. Where two adjacent bounds are equal, that
                // range is empty and the index never matches.
                for (int i = 0; i < 26; i++)
                {
                    int max = 55290;
                    if (i != 25) max = areacode[i + 1];
                    if (areacode[i] <= code && code < max)
                    {
                        byte[] result = { (byte)(65 + i) };
                        return Encoding.GetEncoding("GB2312").GetString(result);
                    }
                }
                // A code that falls in no range, such as "ab" (97 * 256 + 98 = 24930, below every
                // bound), returns the whole input, and callers then take its first character.
                return cnChar;
            }
            else
                return cnChar;
        }

        #endregion
    }

}
