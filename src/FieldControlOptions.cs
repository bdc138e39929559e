/*
 * A Windows Forms control for editing a field's option list (Config), its preset value and its
 * comma-separated validation rule. Load copies the three values into the text boxes and Save
 * writes them back trimmed. A drop-down menu fills the option list from clipboard text split on a
 * chosen separator. That separator is kept in AppRegistry, so the last choice carries over between
 * uses. A second menu toggles validation tokens, and every edit of the validation text re-syncs
 * that menu's check marks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;

namespace City.CaseManager
{
    public class FieldControlOptions : FieldControlBase
    {
        #region Generated Designer Codes
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox textBoxPreset;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxConfig;
        private System.Windows.Forms.LinkLabel iTriggerFrequent;
        private System.Windows.Forms.ContextMenuStrip contextMenuFrequent;
        private System.Windows.Forms.ToolStripMenuItem iMenuYesNoYes;
        private System.Windows.Forms.ToolStripMenuItem iMenuYesNoNo;
        private System.Windows.Forms.ToolStripMenuItem iMenuNoYesNo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem iMenuSpliter0;
        private System.Windows.Forms.ToolStripMenuItem iMenuSpliter1;
        private System.Windows.Forms.ToolStripMenuItem iMenuSpliter2;
        private System.Windows.Forms.ToolStripMenuItem iMenuSpliter3;
        private System.Windows.Forms.ToolStripMenuItem iMenuSpliter4;
        private System.Windows.Forms.ToolStripMenuItem iMenuSpliter5;
        private System.Windows.Forms.ToolStripMenuItem iMenuSpliter6;
        private System.Windows.Forms.ToolStripMenuItem iMenuSpliterMore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem iMenuDictToSaying;
        private System.Windows.Forms.ToolStripMenuItem iMenuDictToSelector;
        private System.Windows.Forms.ToolStripMenuItem iMenuSpliterLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        /// <summary>
        /// Separator menu items, each carrying its separator string in Tag;
        /// UpdateSpliterTriggerCheckState compares those tags with the stored separator.
        /// </summary>
        private List<ToolStripMenuItem> _spliterTriggers = new List<ToolStripMenuItem>();
        private System.Windows.Forms.Button iTriggerValidationMenu;
        private System.Windows.Forms.TextBox textBoxValidation;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip contextMenuValidation;
        private System.Windows.Forms.ToolStripMenuItem iValidationRequired;
        private System.Windows.Forms.ToolStripMenuItem iValidationNumber;

        #endregion

        public FieldControlOptions()
        {
            // InitSpliterTriggers must run after InitializeComponent, because it reads and tags
            // the menu items created there.
            InitializeComponent();
            InitSpliterTriggers();
        }

        /// <summary>
        /// Setting textBoxValidation.Text raises TextChanged, so the validation menu's check marks
        /// are refreshed as part of loading.
        /// </summary>
        public override void Load(Field field)
        {
            textBoxConfig.Text = field.Config;
            textBoxPreset.Text = field.Preset;
            textBoxValidation.Text = field.ValidationRule;
        }

        public override void Save(Field field)
        {
            field.Config = textBoxConfig.Text.Trim();
            field.Preset = textBoxPreset.Text.Trim();
            field.ValidationRule = textBoxValidation.Text.Trim();
        }

        /// <summary>
        /// The list order is the order of the separator items in the menu. Each Tag holds the
        /// separator that ParsePasteText will split on when that item is clicked.
        /// </summary>
        private void InitSpliterTriggers()
        {
            _spliterTriggers.Add(iMenuSpliter0);
            iMenuSpliter0.Tag = ",";
            _spliterTriggers.Add(iMenuSpliter1);
            iMenuSpliter1.Tag = "/";
            _spliterTriggers.Add(iMenuSpliter2);
            iMenuSpliter2.Tag = "\\";
            _spliterTriggers.Add(iMenuSpliter3);
            iMenuSpliter3.Tag = "、";
            _spliterTriggers.Add(iMenuSpliter4);
            iMenuSpliter4.Tag = "，";
            _spliterTriggers.Add(iMenuSpliter5);
            iMenuSpliter5.Tag = ";";
            _spliterTriggers.Add(iMenuSpliter6);
            iMenuSpliter6.Tag = "；";

            // Syncs the check marks with the separator stored from an earlier session, overriding
            // the designer's default check on the first item.
            UpdateSpliterTriggerCheckState();
        }

        /// <summary>
        /// Read and written under the registry value "PasteSpliter", defaulting to "," when nothing
        /// is stored.
        /// </summary>
        private string PasteSpliter
        {
            get
            {
                return AppRegistry.Root.GetValue("PasteSpliter", ",") as string;
            }
            set
            {
                AppRegistry.Root.SetValue("PasteSpliter", value);
            }
        }

        /// <summary>
        /// Returns false and shows a message when the clipboard is empty or holds more than 500
        /// characters, which matches textBoxConfig.MaxLength. Otherwise it replaces the option
        /// list.
        /// </summary>
        private bool ParsePasteText()
        {
            string text = System.Windows.Forms.Clipboard.GetText();
            if (string.IsNullOrEmpty(text))
            {
                MessageBox.Show("剪贴板中没有内容。");
                return false;
            }
            else if (text.Length > 500)
            {
                MessageBox.Show("剪贴板中内容过长，配置信息最多仅能填写 500 字节。");
                return false;
            }
            else
            { 
                // Line breaks always split as well as the chosen separator, so a pasted column or
                // a separator-delimited row both work. For example "a; b\r\nc" with ";" gives "a",
                // " b", "c", which the loop trims and joins into "a,b,c".
                string[] items = text.Split(new string[]{ PasteSpliter, "\r", "\n"}, StringSplitOptions.RemoveEmptyEntries);
                string paste = "";
                foreach (string s in items)
                    paste += s.Trim() + ",";
                textBoxConfig.Text = paste.TrimEnd(',');

                return true;
            }
        }

        /// <summary>
        /// Checks the one separator item whose Tag equals the stored separator and shows that
        /// item's text in the "recent" entry.
        /// </summary>
        private void UpdateSpliterTriggerCheckState()
        {
            bool noneChecked = true;
            foreach (ToolStripMenuItem menu in _spliterTriggers)
            {
                string text = menu.Tag as string;
                if (text == PasteSpliter)
                {
                    menu.Checked = true;
                    iMenuSpliterLast.Text = "最近使用：" + menu.Text;
                    noneChecked = false;
                }
                else
                {
                    menu.Checked = false;
                }
            }
            // A stored separator that matches no predefined item checks the "more" item instead,
            // and the raw separator string is shown in the recent entry.
            iMenuSpliterMore.Checked = noneChecked;
            if(iMenuSpliterMore.Checked)
                iMenuSpliterLast.Text = "最近使用：" + PasteSpliter;
        }

        /// <summary>
        /// The choice is persisted first, so the immediate re-parse and any later "recent" click
        /// both use the new separator.
        /// </summary>
        private void iMenuSpliter_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem menu = sender as ToolStripMenuItem;
                PasteSpliter = menu.Tag as string;
                UpdateSpliterTriggerCheckState();

                ParsePasteText();
            }
        }

        /// <summary>
        /// Re-parses the clipboard with the stored separator without changing it.
        /// </summary>
        private void iMenuSpliterLast_Click(object sender, EventArgs e)
        {
            ParsePasteText();
        }

        private void iMenuSpliterMore_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the menu, opening it just below the link with its left edge aligned to the link.
        /// </summary>
        private void iTriggerFrequent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (contextMenuFrequent.Visible)
            {
                contextMenuFrequent.Hide();
            }
            else
            {
                contextMenuFrequent.Show(iTriggerFrequent, new Point(0, iTriggerFrequent.Height), ToolStripDropDownDirection.BelowRight);
            }
        }

        /// <summary>
        /// Each preset fills the option list with a two-value pair and picks one of those values as
        /// the preset.
        /// </summary>
        private void iMenuYesNoYes_Click(object sender, EventArgs e)
        {
            textBoxConfig.Text = "是,否";
            textBoxPreset.Text = "是";
        }

        private void iMenuYesNoNo_Click(object sender, EventArgs e)
        {
            textBoxConfig.Text = "是,否";
            textBoxPreset.Text = "否";
        }

        private void iMenuNoYesNo_Click(object sender, EventArgs e)
        {
            textBoxConfig.Text = "否,是";
            textBoxPreset.Text = "否";
        }

        /// <summary>
        /// Both checks are cleared first, so a token removed from the text also loses its check
        /// mark. Tokens match case-insensitively after trimming, and unknown tokens are ignored.
        /// </summary>
        private void ParseValidation()
        {
            iValidationNumber.Checked = false;
            iValidationRequired.Checked = false;

            if (string.IsNullOrEmpty(textBoxValidation.Text))
                return;

            string[] items = textBoxValidation.Text.Split(',');
            foreach (string item in items)
            {
                switch (item.Trim().ToLower())
                {
                    case "required":
                        iValidationRequired.Checked = true;
                        break;
                    case "number":
                        iValidationNumber.Checked = true;
                        break;
                    default:
                        continue;
                }
            }
        }

        /// <summary>
        /// Adds the token if it is absent and removes it if it is present. Callers pass it in lower
        /// case because each entry is lower-cased before comparing. For example, toggling "number"
        /// on "required,number" rebuilds "required," and trims it to "required", while toggling it
        /// on "required" appends to give "required,number".
        /// </summary>
        private void ToggelValidation(string validation)
        {
            if (string.IsNullOrEmpty(textBoxValidation.Text))
            {
                textBoxValidation.Text = validation;
            }
            else
            {
                bool exists = false;

                string[] items = textBoxValidation.Text.Split(',');
                foreach (string item in items)
                {
                    if (string.IsNullOrEmpty(item.Trim()))
                        continue;

                    if (item.Trim().ToLower() == validation)
                    {
                        exists = true;
                        break;
                    }
                }

                if (exists)
                {
                    string newValidationRule = "";
                    foreach (string item in items)
                    {
                        if (string.IsNullOrEmpty(item.Trim()))
                            continue;
                        if (item.Trim().ToLower() == validation)
                            continue;
                        // Kept entries keep their original spacing. Empty entries are dropped, so
                        // stray commas disappear whenever a token is removed.
                        newValidationRule = newValidationRule + item + ",";
                    }
                    textBoxValidation.Text = newValidationRule.Trim(',');
                }
                else
                {
                    textBoxValidation.Text += "," + validation;
                }
            }
        }

        /// <summary>
        /// Runs on every text change, including the ones made by Load and ToggelValidation, which
        /// keeps the menu checks consistent with the text.
        /// </summary>
        private void textBoxValidation_TextChanged(object sender, EventArgs e)
        {
            ParseValidation();
        }

        /// <summary>
        /// Same show/hide toggle as the frequent menu, anchored below the "+" button.
        /// </summary>
        private void iTriggerValidationMenu_Click(object sender, EventArgs e)
        {
            if (contextMenuValidation.Visible)
            {
                contextMenuValidation.Hide();
            }
            else
            {
                contextMenuValidation.Show(
                    iTriggerValidationMenu, 
                    new Point(0, iTriggerValidationMenu.Height), 
                    ToolStripDropDownDirection.BelowRight
                );
            }
        }

        private void iValidationRequired_Click(object sender, EventArgs e)
        {
            ToggelValidation("required");
        }

        private void iValidationNumber_Click(object sender, EventArgs e)
        {
            ToggelValidation("number");
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. textBoxConfig.MaxLength is 500, matching the paste limit. The first
        /// separator item starts checked until InitSpliterTriggers resyncs it, and the "more" and
        /// dictionary items are disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxPreset = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxConfig = new System.Windows.Forms.TextBox();
            this.iTriggerFrequent = new System.Windows.Forms.LinkLabel();
            this.contextMenuFrequent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.iMenuSpliterLast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.iMenuSpliter0 = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuSpliter1 = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuSpliter2 = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuSpliter3 = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuSpliter4 = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuSpliter5 = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuSpliter6 = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuSpliterMore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.iMenuYesNoYes = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuYesNoNo = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuNoYesNo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.iMenuDictToSaying = new System.Windows.Forms.ToolStripMenuItem();
            this.iMenuDictToSelector = new System.Windows.Forms.ToolStripMenuItem();
            this.iTriggerValidationMenu = new System.Windows.Forms.Button();
            this.textBoxValidation = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuValidation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.iValidationRequired = new System.Windows.Forms.ToolStripMenuItem();
            this.iValidationNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuFrequent.SuspendLayout();
            this.contextMenuValidation.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxPreset
            // 
            this.textBoxPreset.Location = new System.Drawing.Point(59, 61);
            this.textBoxPreset.Name = "textBoxPreset";
            this.textBoxPreset.Size = new System.Drawing.Size(121, 21);
            this.textBoxPreset.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "预设值：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "可选值：";
            // 
            // textBoxConfig
            // 
            this.textBoxConfig.Location = new System.Drawing.Point(59, 0);
            this.textBoxConfig.MaxLength = 500;
            this.textBoxConfig.Multiline = true;
            this.textBoxConfig.Name = "textBoxConfig";
            this.textBoxConfig.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxConfig.Size = new System.Drawing.Size(332, 40);
            this.textBoxConfig.TabIndex = 1;
            // 
            // iTriggerFrequent
            // 
            this.iTriggerFrequent.AutoSize = true;
            this.iTriggerFrequent.Location = new System.Drawing.Point(221, 43);
            this.iTriggerFrequent.Name = "iTriggerFrequent";
            this.iTriggerFrequent.Size = new System.Drawing.Size(101, 12);
            this.iTriggerFrequent.TabIndex = 3;
            this.iTriggerFrequent.TabStop = true;
            this.iTriggerFrequent.Text = "以其他分隔符粘贴";
            this.iTriggerFrequent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.iTriggerFrequent_LinkClicked);
            // 
            // contextMenuFrequent
            // 
            this.contextMenuFrequent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iMenuSpliterLast,
            this.toolStripSeparator3,
            this.iMenuSpliter0,
            this.iMenuSpliter1,
            this.iMenuSpliter2,
            this.iMenuSpliter3,
            this.iMenuSpliter4,
            this.iMenuSpliter5,
            this.iMenuSpliter6,
            this.iMenuSpliterMore,
            this.toolStripSeparator1,
            this.iMenuYesNoYes,
            this.iMenuYesNoNo,
            this.iMenuNoYesNo,
            this.toolStripSeparator2,
            this.iMenuDictToSaying,
            this.iMenuDictToSelector});
            this.contextMenuFrequent.Name = "contextMenuFrequent";
            this.contextMenuFrequent.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuFrequent.ShowImageMargin = false;
            this.contextMenuFrequent.Size = new System.Drawing.Size(163, 330);
            // 
            // iMenuSpliterLast
            // 
            this.iMenuSpliterLast.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Bold);
            this.iMenuSpliterLast.Name = "iMenuSpliterLast";
            this.iMenuSpliterLast.Size = new System.Drawing.Size(162, 22);
            this.iMenuSpliterLast.Text = "最近使用: {0}";
            this.iMenuSpliterLast.Click += new System.EventHandler(this.iMenuSpliterLast_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(159, 6);
            // 
            // iMenuSpliter0
            // 
            this.iMenuSpliter0.Checked = true;
            this.iMenuSpliter0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.iMenuSpliter0.Name = "iMenuSpliter0";
            this.iMenuSpliter0.Size = new System.Drawing.Size(162, 22);
            this.iMenuSpliter0.Text = "以 , 分隔 (英文逗号)";
            this.iMenuSpliter0.Click += new System.EventHandler(this.iMenuSpliter_Click);
            // 
            // iMenuSpliter1
            // 
            this.iMenuSpliter1.Name = "iMenuSpliter1";
            this.iMenuSpliter1.Size = new System.Drawing.Size(162, 22);
            this.iMenuSpliter1.Text = "以 / 分隔 (正斜杠)";
            this.iMenuSpliter1.Click += new System.EventHandler(this.iMenuSpliter_Click);
            // 
            // iMenuSpliter2
            // 
            this.iMenuSpliter2.Name = "iMenuSpliter2";
            this.iMenuSpliter2.Size = new System.Drawing.Size(162, 22);
            this.iMenuSpliter2.Text = "以 \\ 分隔 (反斜杠)";
            this.iMenuSpliter2.Click += new System.EventHandler(this.iMenuSpliter_Click);
            // 
            // iMenuSpliter3
            // 
            this.iMenuSpliter3.Name = "iMenuSpliter3";
            this.iMenuSpliter3.Size = new System.Drawing.Size(162, 22);
            this.iMenuSpliter3.Text = "以、分隔 (中文顿号)";
            this.iMenuSpliter3.Click += new System.EventHandler(this.iMenuSpliter_Click);
            // 
            // iMenuSpliter4
            // 
            this.iMenuSpliter4.Name = "iMenuSpliter4";
            this.iMenuSpliter4.Size = new System.Drawing.Size(162, 22);
            this.iMenuSpliter4.Text = "以 , 分隔 (中文逗号) ";
            this.iMenuSpliter4.Click += new System.EventHandler(this.iMenuSpliter_Click);
            // 
            // iMenuSpliter5
            // 
            this.iMenuSpliter5.Name = "iMenuSpliter5";
            this.iMenuSpliter5.Size = new System.Drawing.Size(162, 22);
            this.iMenuSpliter5.Text = "以 ; 分隔 (英文分号)";
            this.iMenuSpliter5.Click += new System.EventHandler(this.iMenuSpliter_Click);
            // 
            // iMenuSpliter6
            // 
            this.iMenuSpliter6.Name = "iMenuSpliter6";
            this.iMenuSpliter6.Size = new System.Drawing.Size(162, 22);
            this.iMenuSpliter6.Text = "以；分隔 (中文分号)";
            this.iMenuSpliter6.Click += new System.EventHandler(this.iMenuSpliter_Click);
            // 
            // iMenuSpliterMore
            // 
            this.iMenuSpliterMore.Enabled = false;
            this.iMenuSpliterMore.Name = "iMenuSpliterMore";
            this.iMenuSpliterMore.Size = new System.Drawing.Size(162, 22);
            this.iMenuSpliterMore.Text = "其他...";
            this.iMenuSpliterMore.Click += new System.EventHandler(this.iMenuSpliterMore_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // iMenuYesNoYes
            // 
            this.iMenuYesNoYes.Name = "iMenuYesNoYes";
            this.iMenuYesNoYes.Size = new System.Drawing.Size(162, 22);
            this.iMenuYesNoYes.Text = "(是)/否";
            this.iMenuYesNoYes.Click += new System.EventHandler(this.iMenuYesNoYes_Click);
            // 
            // iMenuYesNoNo
            // 
            this.iMenuYesNoNo.Name = "iMenuYesNoNo";
            this.iMenuYesNoNo.Size = new System.Drawing.Size(162, 22);
            this.iMenuYesNoNo.Text = "是/(否)";
            this.iMenuYesNoNo.Click += new System.EventHandler(this.iMenuYesNoNo_Click);
            // 
            // iMenuNoYesNo
            // 
            this.iMenuNoYesNo.Name = "iMenuNoYesNo";
            this.iMenuNoYesNo.Size = new System.Drawing.Size(162, 22);
            this.iMenuNoYesNo.Text = "(否)/是";
            this.iMenuNoYesNo.Click += new System.EventHandler(this.iMenuNoYesNo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(159, 6);
            // 
            // iMenuDictToSaying
            // 
            this.iMenuDictToSaying.Enabled = false;
            this.iMenuDictToSaying.Name = "iMenuDictToSaying";
            this.iMenuDictToSaying.Size = new System.Drawing.Size(162, 22);
            this.iMenuDictToSaying.Text = "字典 - 常用语";
            // 
            // iMenuDictToSelector
            // 
            this.iMenuDictToSelector.Enabled = false;
            this.iMenuDictToSelector.Name = "iMenuDictToSelector";
            this.iMenuDictToSelector.Size = new System.Drawing.Size(162, 22);
            this.iMenuDictToSelector.Text = "字典 - 选择器";
            // 
            // iTriggerValidationMenu
            // 
            this.iTriggerValidationMenu.Location = new System.Drawing.Point(233, 60);
            this.iTriggerValidationMenu.Name = "iTriggerValidationMenu";
            this.iTriggerValidationMenu.Size = new System.Drawing.Size(24, 23);
            this.iTriggerValidationMenu.TabIndex = 7;
            this.iTriggerValidationMenu.Text = "+";
            this.iTriggerValidationMenu.UseVisualStyleBackColor = true;
            this.iTriggerValidationMenu.Click += new System.EventHandler(this.iTriggerValidationMenu_Click);
            // 
            // textBoxValidation
            // 
            this.textBoxValidation.Location = new System.Drawing.Point(257, 61);
            this.textBoxValidation.Name = "textBoxValidation";
            this.textBoxValidation.Size = new System.Drawing.Size(134, 21);
            this.textBoxValidation.TabIndex = 8;
            this.textBoxValidation.TextChanged += new System.EventHandler(this.textBoxValidation_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(186, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 6;
            this.label9.Text = "验证：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "以英文逗号为分隔符填写， 或";
            // 
            // contextMenuValidation
            // 
            this.contextMenuValidation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iValidationRequired,
            this.iValidationNumber});
            this.contextMenuValidation.Name = "contextMenuValidation";
            this.contextMenuValidation.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuValidation.ShowCheckMargin = true;
            this.contextMenuValidation.ShowImageMargin = false;
            this.contextMenuValidation.Size = new System.Drawing.Size(163, 48);
            // 
            // iValidationRequired
            // 
            this.iValidationRequired.Name = "iValidationRequired";
            this.iValidationRequired.Size = new System.Drawing.Size(162, 22);
            this.iValidationRequired.Text = "必填 (required)";
            this.iValidationRequired.Click += new System.EventHandler(this.iValidationRequired_Click);
            // 
            // iValidationNumber
            // 
            this.iValidationNumber.Name = "iValidationNumber";
            this.iValidationNumber.Size = new System.Drawing.Size(162, 22);
            this.iValidationNumber.Text = "数值 (number)";
            this.iValidationNumber.Click += new System.EventHandler(this.iValidationNumber_Click);
            // 
            // FieldControlOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.iTriggerValidationMenu);
            this.Controls.Add(this.textBoxValidation);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.iTriggerFrequent);
            this.Controls.Add(this.textBoxConfig);
            this.Controls.Add(this.textBoxPreset);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Name = "FieldControlOptions";
            this.contextMenuFrequent.ResumeLayout(false);
            this.contextMenuValidation.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
