/*
 * Shows a confirmation dialog with a coloured rich-text report of what a table and field
 * synchronization will change in the target database, and lets the user switch three risky options
 * on or off before confirming. The constructor stores the list of SyncPair objects and a target
 * description, then calls ReloadPairs. ReloadPairs walks every pair's DiffType flags and writes
 * lines through AppendText, NewLine and AppendSyncRecordText. Each checkbox change re-runs
 * ReloadPairs, so the report always matches the current options. Every Font created for the report
 * is kept in _fonts and disposed on the next reload or in Dispose. After the dialog returns OK,
 * the caller reads the Allow* properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace City.CaseManager
{
    /// <summary>
    /// (Synchronize)同步
    /// </summary>
    public class FormTableSyncConfirm : Form
    {
        /// <summary>
        /// Checked by default in the designer; when unchecked, the extra-field removal line is
        /// drawn grey and struck through.
        /// </summary>
        private CheckBox checkBoxRemoveExtraFields;
        /// <summary>
        /// Checked by default; controls whether type changes are shown as active (crimson) or
        /// struck through.
        /// </summary>
        private CheckBox checkBoxChangeFieldType;
        private Label label1;
        private RichTextBox richTextBox;
        private Panel panel1;
        private Button iOK;
        private Button iCancel;
        private Label label2;
        private LinkLabel iSaveReport;
        private Label label3;
        /// <summary>
        /// Unchecked by default, so length reductions start out shown as struck through.
        /// </summary>
        private CheckBox checkBoxReduceFieldLength;

        /// <summary>
        /// 是否允许移除多余的表字段
        /// </summary>
        public bool AllowRemoveExtra
        {
            // Reads the live checkbox state, so the value is whatever the user left ticked when
            // the dialog closed.
            get { return this.checkBoxRemoveExtraFields.Checked; }
        }

        /// <summary>
        /// 是否允许修改表字段类型
        /// </summary>
        public bool AllowChangeFieldType
        {
            get { return this.checkBoxChangeFieldType.Checked; }
        }

        /// <summary>
        /// 是否允许缩减表字段长度
        /// </summary>
        public bool AllowReduceFieldLength
        {
            get { return this.checkBoxReduceFieldLength.Checked; }
        }

        /// <summary>
        /// The pairs the report is built from; ReloadPairs enumerates it on every rebuild, so it
        /// must be non-null before the first ReloadPairs call.
        /// </summary>
        private List<SyncPair> _syncPairs = null;
        /// <summary>
        /// Printed centred under the report title; a null value goes to AppendText unchanged.
        /// </summary>
        private string _targetText = null;
        /// <summary>
        /// Owns every Font that AppendText creates, so they can be disposed once the rich text box
        /// no longer shows text in them.
        /// </summary>
        private List<Font> _fonts = new List<Font>();
        private System.ComponentModel.IContainer components = null;
        /// <param name="syncPairs">需要同步的表</param>
        /// <param name="targetText">目标描述</param>
        public FormTableSyncConfirm(List<SyncPair> syncPairs, string targetText)
        {
            // Must run first: ReloadPairs uses the rich text box and checkboxes created here. The
            // designer sets the default Checked values before it attaches the CheckedChanged
            // handlers, so no rebuild fires while _syncPairs is still null.
            this.InitializeComponent();

            _syncPairs = syncPairs;
            _targetText = targetText;
            this.ReloadPairs();
        }

        /// <summary>
        /// Appends one run of styled text at the end of the report. Selecting a zero-length range
        /// at TextLength puts the caret at the end. Setting SelectionFont and SelectionColor before
        /// assigning SelectedText makes the inserted text take that style. A fontSize of 0 keeps
        /// the box's own size. For example, fontSize 12f first builds a 12-point copy of the box
        /// font, and then a second Font with the requested style on top of it. Both are added to
        /// _fonts.
        /// </summary>
        private void AppendText(string text, Color color, FontStyle style = FontStyle.Regular, float fontSize = 0f)
        {
            // Without moving the caret to the end, the text would replace whatever the user had
            // selected in the box.
            this.richTextBox.Select(this.richTextBox.TextLength, 0);

            Font font = this.richTextBox.Font;
            if (fontSize > 0f)
            {
                font = new Font(
                    this.richTextBox.Font.FontFamily,
                    fontSize,
                    this.richTextBox.Font.Style, 
                    this.richTextBox.Font.Unit, 
                    this.richTextBox.Font.GdiCharSet, 
                    this.richTextBox.Font.GdiVerticalFont);
                _fonts.Add(font);
            }
            // A new Font is made on every call, even for regular style, so each call adds at least
            // one entry to _fonts until the next reload.
            Font selectionFont = new Font(font, style);
            _fonts.Add(selectionFont);
            this.richTextBox.SelectionFont = selectionFont;

            this.richTextBox.SelectionColor = color;
            this.richTextBox.SelectedText = text;
        }

        /// <summary>
        /// 换行
        /// </summary>
        public void NewLine()
        {
            // Inserts a CRLF at the end. It uses whatever selection formatting is current and does
            // not reset it.
            this.richTextBox.Select(this.richTextBox.TextLength, 0);
            this.richTextBox.SelectedText = "\r\n";
        }

        /// <summary>
        /// 输出同步差异
        /// </summary>
        /// <param name="text">差异描述</param>
        /// <param name="before">目标</param>
        /// <param name="after">源</param>
        public void AppendSyncRecordText(string text, string before, string after)
        {
            // Null or empty values are shown as "(空)" and others are quoted. For example, before
            // "A" and after null give 'A' -> (空). The target value is on the left and the source
            // value is on the right.
            if (string.IsNullOrEmpty(before)) before = "(空)"; else before = string.Format("'{0}'", before);
            if (string.IsNullOrEmpty(after)) after = "(空)"; else after = string.Format("'{0}'", after);

            this.AppendText(text, Color.Black);
            this.AppendText(before, Color.Black, FontStyle.Bold);
            this.AppendText(" -> ", Color.Black);
            // The new (source) value is shown dark green and bold to set it apart from the current
            // target value.
            this.AppendText(after, Color.DarkGreen, FontStyle.Bold);
            this.NewLine();
        }

        /// <summary>
        /// 重新加载
        /// </summary>
        public void ReloadPairs()
        {
            // Clear comes before disposing the fonts, so no remaining text refers to a disposed
            // Font.
            this.richTextBox.Clear();
            _fonts.ForEach(f => f.Dispose()); // 清空后文本不再使用之前的字体
            _fonts.Clear();

            // Alignment applies to the paragraph at the caret, so the title block is centred and
            // the switch back to Left below affects only the per-table sections.
            this.richTextBox.SelectionAlignment = HorizontalAlignment.Center;
            this.AppendText("工单流程中心表、字段同步内容总览", Color.Black, fontSize: 12f);
            // The timestamp is taken at each rebuild, so toggling a checkbox refreshes it.
            this.AppendText(string.Format("({0})", DateTime.Now), Color.Black);
            this.NewLine();
            this.NewLine();

            this.AppendText(this._targetText, Color.Black);
            this.NewLine();
            this.richTextBox.SelectionAlignment = HorizontalAlignment.Left;

            // Each pair gets a header with the source table name, plus its alias when the alias is
            // non-empty and differs from the name. Below the header, one line or group of lines
            // follows for each DiffType flag that is set. Several flags can be set at once, and
            // each is tested with a bitwise AND.
            foreach (var syncPair in _syncPairs)
            {
                this.NewLine();
                this.NewLine();
                this.AppendText(string.Format("[{0}]", syncPair.SrcTable.Name), Color.Black, FontStyle.Bold);
                if (!string.IsNullOrEmpty(syncPair.SrcTable.Alias) && syncPair.SrcTable.Alias != syncPair.SrcTable.Name)
                    this.AppendText(string.Format(" ({0})", syncPair.SrcTable.Alias), Color.Black);

                // A pair with no SrcDbTable is labelled as a virtual table, but its flags are
                // still rendered below.
                if (syncPair.SrcDbTable == null) this.AppendText(" (虚拟表)", Color.FromKnownColor(KnownColor.GrayText)); // 虚拟表

                this.NewLine();

                // None is tested separately because every AND test below fails for a zero value,
                // which would otherwise leave the section empty.
                if (syncPair.DiffType == SyncDiffType.None)
                {
                    this.AppendText("    (无需同步)", Color.FromKnownColor(KnownColor.GrayText));
                    this.NewLine();
                }

                // 创建表
                if ((syncPair.DiffType & SyncDiffType.MissDbTable) == SyncDiffType.MissDbTable)
                {
                    this.AppendText("    ", Color.Black);
                    this.AppendText("（物理表不存在，将按当前数据库表结构创建）", Color.DarkGreen, FontStyle.Bold);
                    this.NewLine();
                }
                // 补充字段
                else if ((syncPair.DiffType & SyncDiffType.MissDbColumn) == SyncDiffType.MissDbColumn)
                {
                    this.AppendText("    补充物理字段：", Color.Black);

                    List<string> strs = new List<string>();
                    // The missing column names are joined with commas into one bold green line,
                    // e.g. [A],[B].
                    foreach (var srcDbColumn in syncPair.MissDbColumns)
                    {
                        strs.Add(string.Format("[{0}]", srcDbColumn.Name));
                    }
                    this.AppendText(string.Join(",", strs.ToArray()), Color.DarkGreen, FontStyle.Bold);
                    this.NewLine();
                }
                // 调整字段长度
                if ((syncPair.DiffType & SyncDiffType.DiffDbColumnLength) == SyncDiffType.DiffDbColumnLength)
                {
                    // For each source column whose length differs, the target column with the same
                    // name is found by a linear scan of DestDbTable.Columns.
                    foreach (var srcDbColumn in syncPair.DiffLengthDbColumns)
                    {
                        DbColumn destDbColumn = null;
                        foreach (var column in syncPair.DestDbTable.Columns)
                        {
                            if (Utilties.CompareString(srcDbColumn.Name, column.Name, false) == 0)
                            {
                                destDbColumn = column;
                                break;
                            }
                        }
                        // If no target column matches, a magenta error line is written and the
                        // column is skipped, so the rest of the report still renders.
                        if (destDbColumn == null)
                        {
                            this.AppendText(string.Format("    [{0}]：内部字段匹配的发生异常", srcDbColumn.Name), Color.Magenta, FontStyle.Bold);
                            this.NewLine();
                            continue;
                        }

                        string typeName, typeName2;
                        int length, length2;
                        // Both type strings are split into a type name and a length. Only the
                        // lengths are compared here.
                        Initialization.ParseColumnType(srcDbColumn.Type, out typeName, out length);
                        Initialization.ParseColumnType(destDbColumn.Type, out typeName2, out length2);

                        // A source length smaller than the target length means a reduction. For
                        // example, source 50 and target 100 gives a crimson line if reduction is
                        // allowed, otherwise a grey struck-through one. Any other case, including
                        // equal lengths, is reported as an enlargement in green.
                        if (length < length2)
                        {
                            if (this.checkBoxReduceFieldLength.Checked)
                            {
                                this.AppendText(string.Format("    [{0}] 长度：", destDbColumn.Name), Color.Black);
                                this.AppendText(destDbColumn.Type, Color.Black, FontStyle.Bold);
                                this.AppendText(" 缩减至 ", Color.Crimson);
                                this.AppendText(srcDbColumn.Type, Color.Crimson, FontStyle.Bold);
                            }
                            else
                            {
                                this.AppendText("    ", Color.FromKnownColor(KnownColor.GrayText));
                                this.AppendText(string.Format("[{0}] 长度：", destDbColumn.Name), Color.FromKnownColor(KnownColor.GrayText), FontStyle.Strikeout);
                                this.AppendText(destDbColumn.Type, Color.FromKnownColor(KnownColor.GrayText), FontStyle.Strikeout);
                                this.AppendText(" 缩减至 ", Color.FromKnownColor(KnownColor.GrayText), FontStyle.Strikeout);
                                this.AppendText(srcDbColumn.Type, Color.FromKnownColor(KnownColor.GrayText), FontStyle.Strikeout);
                            }
                        }
                        else
                        {
                            // Enlargements are always shown as active because no checkbox gates
                            // them.
                            this.AppendText(string.Format("    [{0}] 长度：", destDbColumn.Name), Color.Black);
                            this.AppendText(destDbColumn.Type, Color.Black, FontStyle.Bold);
                            this.AppendText(" 扩大至 ", Color.DarkGreen);
                            this.AppendText(srcDbColumn.Type, Color.DarkGreen, FontStyle.Bold);
                        }

                        this.NewLine();
                    }
                }
                // 调整字段类型
                if ((syncPair.DiffType & SyncDiffType.DiffDbColumn) == SyncDiffType.DiffDbColumn)
                {
                    // Type differences use the same name lookup as length differences. The crimson
                    // or struck-through choice follows checkBoxChangeFieldType.
                    foreach (var srcDbColumn in syncPair.DiffDbColumns)
                    {
                        DbColumn destDbColumn = null;
                        foreach (var column in syncPair.DestDbTable.Columns)
                        {
                            if (Utilties.CompareString(srcDbColumn.Name, column.Name, false) == 0)
                            {
                                destDbColumn = column;
                                break;
                            }
                        }
                        if (destDbColumn == null)
                        {
                            this.AppendText(string.Format("    [{0}]：内部字段匹配的发生异常", srcDbColumn.Name), Color.Magenta, FontStyle.Bold);
                            this.NewLine();
                            continue;
                        }

                        if (this.checkBoxChangeFieldType.Checked)
                        {
                            this.AppendText(string.Format("    [{0}] 类型：", destDbColumn.Name), Color.Black);
                            this.AppendText(destDbColumn.Type, Color.Black, FontStyle.Bold);
                            this.AppendText(" 变更为 ", Color.Crimson);
                            this.AppendText(srcDbColumn.Type, Color.Crimson, FontStyle.Bold);
                        }
                        else
                        {
                            this.AppendText("    ", Color.FromKnownColor(KnownColor.GrayText));
                            this.AppendText(string.Format("[{0}] 类型：", destDbColumn.Name), Color.FromKnownColor(KnownColor.GrayText), FontStyle.Strikeout);
                            this.AppendText(destDbColumn.Type, Color.FromKnownColor(KnownColor.GrayText), FontStyle.Strikeout);
                            this.AppendText(" 变更为 ", Color.FromKnownColor(KnownColor.GrayText), FontStyle.Strikeout);
                            this.AppendText(srcDbColumn.Type, Color.FromKnownColor(KnownColor.GrayText), FontStyle.Strikeout);
                        }

                        this.NewLine();
                    }
                }

                // 补充表配置信息
                if ((syncPair.DiffType & SyncDiffType.MissTableInfo) == SyncDiffType.MissTableInfo)
                {
                    this.AppendText("    ", Color.Black);
                    this.AppendText("（表配置不存在，将按当前数据库表配置补充）", Color.DarkGreen, FontStyle.Bold);
                    this.NewLine();
                }
                // 调整表配置信息
                else if ((syncPair.DiffType & SyncDiffType.DiffTableInfo) == SyncDiffType.DiffTableInfo)
                {
                    // Only the table-info properties that differ are printed, each as a target ->
                    // source line through AppendSyncRecordText.
                    if (Utilties.CompareString(syncPair.DestTable.Alias, syncPair.SrcTable.Alias, false) != 0)
                    {
                        AppendSyncRecordText("    表别名：", syncPair.DestTable.Alias, syncPair.SrcTable.Alias);
                    }
                    if (Utilties.CompareString(syncPair.DestTable.OfficeTmpl, syncPair.SrcTable.OfficeTmpl, false) != 0)
                    {
                        AppendSyncRecordText("    Office 模板：", syncPair.DestTable.OfficeTmpl, syncPair.SrcTable.OfficeTmpl);
                    }
                    if (Utilties.CompareString(syncPair.DestTable.WebTmpl, syncPair.SrcTable.WebTmpl, false) != 0)
                    {
                        AppendSyncRecordText("    前端模板：", syncPair.DestTable.WebTmpl, syncPair.SrcTable.WebTmpl);
                    }
                    if (Utilties.CompareString(syncPair.DestTable.Interface, syncPair.SrcTable.Interface, false) != 0)
                    {
                        AppendSyncRecordText("    接口配置：", syncPair.DestTable.Interface, syncPair.SrcTable.Interface);
                    }
                }

                // 调整字段配置信息
                if ((syncPair.DiffType & SyncDiffType.DiffFieldInfo) == SyncDiffType.DiffFieldInfo)
                {
                    // Each differing field is matched to its target field by name. Unlike the
                    // column lookups above, this call passes true as the third argument.
                    foreach (var diffField in syncPair.DiffFields)
                    {
                        Field destField = null;
                        foreach (var field in syncPair.DestFields)
                        {
                            if (Utilties.CompareString(diffField.Name, field.Name, true) == 0)
                            {
                                destField = field;
                                break;
                            }
                        }
                        // A field with no target counterpart yields a red error line and is
                        // skipped.
                        if (destField == null)
                        {
                            this.AppendText(string.Format("    [{0}]：异常", diffField.Name), Color.Red, FontStyle.Bold);
                            this.NewLine();
                            continue;
                        }


                        // Each compared property writes its own line only when the target and
                        // source values differ. Non-string properties are compared with != and
                        // shown via ToString().
                        if (Utilties.CompareString(destField.Alias, diffField.Alias, false) != 0)
                        {
                            AppendSyncRecordText(string.Format("    [{0}] 别名：", destField.Name), destField.Alias, diffField.Alias);
                        }
                        if (Utilties.CompareString(destField.Group, diffField.Group, false) != 0)
                        {
                            AppendSyncRecordText(string.Format("    [{0}] 分组：", destField.Name), destField.Group, diffField.Group);
                        }
                        if (Utilties.CompareString(destField.Shape, diffField.Shape, false) != 0)
                        {
                            AppendSyncRecordText(string.Format("    [{0}] 形态：", destField.Name), destField.Shape, diffField.Shape);
                        }
                        if (Utilties.CompareString(destField.Unit, diffField.Unit, false) != 0)
                        {
                            AppendSyncRecordText(string.Format("    [{0}] 单位：", destField.Name), destField.Unit, diffField.Unit);
                        }
                        if (Utilties.CompareString(destField.Config, diffField.Config, false) != 0)
                        {
                            AppendSyncRecordText(string.Format("    [{0}] 配置信息：", destField.Name), destField.Config, diffField.Config);
                        }
                        if (Utilties.CompareString(destField.Preset, diffField.Preset, false) != 0)
                        {
                            AppendSyncRecordText(string.Format("    [{0}] 预设值：", destField.Name), destField.Preset, diffField.Preset);
                        }
                        if (destField.RowSpan != diffField.RowSpan)
                        {
                            AppendSyncRecordText(string.Format("    [{0}] 行跨距：", destField.Name), destField.RowSpan.ToString(), diffField.RowSpan.ToString());
                        }
                        if (destField.ColSpan != diffField.ColSpan)
                        {
                            AppendSyncRecordText(string.Format("    [{0}] 列跨距：", destField.Name), destField.ColSpan.ToString(), diffField.ColSpan.ToString());
                        }
                        if (destField.ReadOnly != diffField.ReadOnly)
                        {
                            AppendSyncRecordText(string.Format("    [{0}] 只读：", destField.Name), destField.ReadOnly.ToString(), diffField.ReadOnly.ToString());
                        }
                        if (Utilties.CompareString(destField.ValidationRule, diffField.ValidationRule, false) != 0)
                        {
                            AppendSyncRecordText(string.Format("    [{0}] 验证规则：", destField.Name), destField.ValidationRule, diffField.ValidationRule);
                        }
                        if (destField.EditableLater != diffField.EditableLater)
                        {
                            AppendSyncRecordText(string.Format("    [{0}] 补正：", destField.Name), destField.EditableLater.ToString(), diffField.EditableLater.ToString());
                        }
                        if (destField.SyncEvent != diffField.SyncEvent)
                        {
                            AppendSyncRecordText(string.Format("    [{0}] 同步事件：", destField.Name), destField.SyncEvent.ToString(), diffField.SyncEvent.ToString());
                        }
                        if (Utilties.CompareString(destField.ExceptionValue, diffField.ExceptionValue, false) != 0)
                        {
                            AppendSyncRecordText(string.Format("    [{0}] 异常值：", destField.Name), destField.ExceptionValue, diffField.ExceptionValue);
                        }
                    }
                }
                // 补充字段配置信息
                if ((syncPair.DiffType & SyncDiffType.MissFieldInfo) == SyncDiffType.MissFieldInfo)
                {
                    this.AppendText("    补充字段配置：", Color.Black);
                    List<string> strs = new List<string>();
                    // Missing fields list their alias in parentheses whenever it is non-empty,
                    // even when it equals the name.
                    foreach (var res in syncPair.MissFields)
                    {
                        if (!string.IsNullOrEmpty(res.Alias))
                            strs.Add(string.Format("[{0}]({1})", res.Name, res.Alias));
                        else
                            strs.Add(string.Format("[{0}]", res.Name));
                    }
                    this.AppendText(string.Join(",", strs.ToArray()), Color.DarkGreen, FontStyle.Bold);
                    this.NewLine();
                }
                // 移除字段配置信息
                if ((syncPair.DiffType & SyncDiffType.ExtraFieldInfo) == SyncDiffType.ExtraFieldInfo)
                {
                    List<string> strs = new List<string>();
                    foreach (var res in syncPair.ExtraFields)
                    {
                        // Extra fields show the alias only when it is non-empty and differs from
                        // the name under string.Compare. The resulting list is built before
                        // checkBoxRemoveExtraFields chooses between the crimson style and the
                        // struck-through style.
                        if (!string.IsNullOrEmpty(res.Alias) && string.Compare(res.Name, res.Alias) != 0)
                            strs.Add(string.Format("[{0}]({1})", res.Name, res.Alias));
                        else
                            strs.Add(string.Format("[{0}]", res.Name));
                    }

                    if (this.checkBoxRemoveExtraFields.Checked)
                    {
                        // The label notes that only the field configuration is removed; the
                        // physical column is left alone.
                        this.AppendText("    移除字段配置（不移除字段）：", Color.Black);
                        this.AppendText(string.Join(",", strs.ToArray()), Color.Crimson, FontStyle.Bold);
                    }
                    else
                    {
                        this.AppendText("    ", Color.FromKnownColor(KnownColor.GrayText));
                        this.AppendText("移除字段配置（不移除字段）：", Color.FromKnownColor(KnownColor.GrayText), FontStyle.Strikeout);
                        this.AppendText(string.Join(",", strs.ToArray()), Color.FromKnownColor(KnownColor.GrayText), FontStyle.Strikeout);
                    }
                    this.NewLine();
                }

                // 字段顺序不同
                if ((syncPair.DiffType & SyncDiffType.DiffFieldOrder) == SyncDiffType.DiffFieldOrder)
                {
                    this.AppendText("    ", Color.Black);
                    this.AppendText("（字段配置的顺序不同，将被同步）", Color.DarkGreen, FontStyle.Bold);
                    this.NewLine();
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole report so the removal line switches between the active and
        /// struck-through styles.
        /// </summary>
        private void checkBoxRemoveExtraFields_CheckedChanged(object sender, EventArgs e)
        {
            this.ReloadPairs();
        }

        /// <summary>
        /// Rebuilds the report so type-change lines reflect the new checkbox state.
        /// </summary>
        private void checkBoxSyncFieldType_CheckedChanged(object sender, EventArgs e)
        {
            this.ReloadPairs();
        }

        /// <summary>
        /// Rebuilds the report so length-reduction lines reflect the new checkbox state.
        /// </summary>
        private void checkBoxSyncFieldLength_CheckedChanged(object sender, EventArgs e)
        {
            this.ReloadPairs();
        }

        /// <summary>
        /// Saves the report as it currently appears, with colours and strikeouts, as an RTF file.
        /// </summary>
        private void iSaveReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.FileName = "工单流程中心表、字段同步内容总览.rtf";
                dialog.Filter = "RTF 文档|*.rtf";
                // Cancelling the file dialog returns without writing anything.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;

                this.richTextBox.SaveFile(dialog.FileName, RichTextBoxStreamType.RichText);
            }
        }

        /// <summary>
        /// Setting DialogResult on the form closes the modal dialog and returns OK to the caller,
        /// who then reads the Allow* properties. Cancel is handled by the DialogResult set on
        /// iCancel in the designer.
        /// </summary>
        private void iOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        ///Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on explicit disposal, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // The report fonts are disposed after base.Dispose has torn down the rich text box
            // that was using them.
            if (disposing) _fonts.ForEach(f => f.Dispose());
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxRemoveExtraFields = new System.Windows.Forms.CheckBox();
            this.checkBoxChangeFieldType = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.iOK = new System.Windows.Forms.Button();
            this.iCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.iSaveReport = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxReduceFieldLength = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxRemoveExtraFields
            // 
            this.checkBoxRemoveExtraFields.AutoSize = true;
            this.checkBoxRemoveExtraFields.Checked = true;
            this.checkBoxRemoveExtraFields.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRemoveExtraFields.ForeColor = System.Drawing.Color.Crimson;
            this.checkBoxRemoveExtraFields.Location = new System.Drawing.Point(23, 72);
            this.checkBoxRemoveExtraFields.Name = "checkBoxRemoveExtraFields";
            this.checkBoxRemoveExtraFields.Size = new System.Drawing.Size(348, 16);
            this.checkBoxRemoveExtraFields.TabIndex = 5;
            this.checkBoxRemoveExtraFields.Text = "移除目标数据库中的多余字段配置（仅配置，不动物理字段）";
            this.checkBoxRemoveExtraFields.UseVisualStyleBackColor = true;
            this.checkBoxRemoveExtraFields.CheckedChanged += new System.EventHandler(this.checkBoxRemoveExtraFields_CheckedChanged);
            // 
            // checkBoxChangeFieldType
            // 
            this.checkBoxChangeFieldType.AutoSize = true;
            this.checkBoxChangeFieldType.Checked = true;
            this.checkBoxChangeFieldType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxChangeFieldType.ForeColor = System.Drawing.Color.Crimson;
            this.checkBoxChangeFieldType.Location = new System.Drawing.Point(23, 94);
            this.checkBoxChangeFieldType.Name = "checkBoxChangeFieldType";
            this.checkBoxChangeFieldType.Size = new System.Drawing.Size(288, 16);
            this.checkBoxChangeFieldType.TabIndex = 5;
            this.checkBoxChangeFieldType.Text = "允许修改目标数据库的字段类型（可能丢失数据）";
            this.checkBoxChangeFieldType.UseVisualStyleBackColor = true;
            this.checkBoxChangeFieldType.CheckedChanged += new System.EventHandler(this.checkBoxSyncFieldType_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "变更报告（红色字体表示风险操作）：";
            // 
            // richTextBox
            // 
            this.richTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox.Location = new System.Drawing.Point(0, 0);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new System.Drawing.Size(658, 257);
            this.richTextBox.TabIndex = 7;
            this.richTextBox.Text = "";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.richTextBox);
            this.panel1.Location = new System.Drawing.Point(13, 161);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(660, 259);
            this.panel1.TabIndex = 8;
            // 
            // iOK
            // 
            this.iOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iOK.Location = new System.Drawing.Point(267, 426);
            this.iOK.Name = "iOK";
            this.iOK.Size = new System.Drawing.Size(325, 23);
            this.iOK.TabIndex = 9;
            this.iOK.Text = "我已确认变更报告内容，并备份了数据库，开始同步";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new System.EventHandler(this.iOK_Click);
            // 
            // iCancel
            // 
            this.iCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.iCancel.Location = new System.Drawing.Point(598, 426);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new System.Drawing.Size(75, 23);
            this.iCancel.TabIndex = 9;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Pink;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(660, 24);
            this.label2.TabIndex = 6;
            this.label2.Text = "**** 同步之后无法撤销，为确保数据安全，请先备份目标数据库 ****";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // iSaveReport
            // 
            this.iSaveReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.iSaveReport.AutoSize = true;
            this.iSaveReport.Location = new System.Drawing.Point(11, 431);
            this.iSaveReport.Name = "iSaveReport";
            this.iSaveReport.Size = new System.Drawing.Size(77, 12);
            this.iSaveReport.TabIndex = 10;
            this.iSaveReport.TabStop = true;
            this.iSaveReport.Text = "保存变更报告";
            this.iSaveReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.iSaveReport_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "有风险的操作：";
            // 
            // checkBoxReduceFieldLength
            // 
            this.checkBoxReduceFieldLength.AutoSize = true;
            this.checkBoxReduceFieldLength.ForeColor = System.Drawing.Color.Crimson;
            this.checkBoxReduceFieldLength.Location = new System.Drawing.Point(23, 116);
            this.checkBoxReduceFieldLength.Name = "checkBoxReduceFieldLength";
            this.checkBoxReduceFieldLength.Size = new System.Drawing.Size(288, 16);
            this.checkBoxReduceFieldLength.TabIndex = 5;
            this.checkBoxReduceFieldLength.Text = "允许缩减目标数据库的字段长度（可能丢失数据）";
            this.checkBoxReduceFieldLength.UseVisualStyleBackColor = true;
            this.checkBoxReduceFieldLength.CheckedChanged += new System.EventHandler(this.checkBoxSyncFieldLength_CheckedChanged);
            // 
            // FormTableSyncConfirm
            // 
            this.AcceptButton = this.iSaveReport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.iSaveReport);
            this.Controls.Add(this.iCancel);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxReduceFieldLength);
            this.Controls.Add(this.checkBoxChangeFieldType);
            this.Controls.Add(this.checkBoxRemoveExtraFields);
            this.Name = "FormTableSyncConfirm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "确认同步";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
