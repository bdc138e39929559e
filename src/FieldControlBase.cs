/*
 * WinForms user controls that edit a Field's settings. Each subclass copies values from the Field
 * into text boxes in Load and writes trimmed text back in Save. The base control marks itself
 * Modified when any non-label child's text changes. FieldControlTime and FieldControlPhoto reuse a
 * parent's layout and adjust only its labels, name and, for times, the config box's line mode.
 */
using System;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 形态配置控件: FormField 按字段形态放在形态下方, 载入和保存与形态相关的配置
    /// </summary>
    public class FieldControlBase : UserControl
    {
        /// <summary>
        /// Set by the TextChanged handlers wired in OnControlAdded. Load's own text assignments
        /// also raise TextChanged, so after loading non-empty values it is already true, and no
        /// code here sets it back to false.
        /// </summary>
        bool _modified = false;

        /// <summary>
        /// 子控件的内容是否变动过
        /// </summary>
        public bool Modified
        {
            get { return _modified; }
            set { _modified = value; }
        }

        /// <summary>
        /// Declared with new, so it hides UserControl's Load event name; the base versions of Load
        /// and Save do nothing.
        /// </summary>
        public new virtual void Load(Field field)
        {
        }

        public virtual void Save(Field field)
        {
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Runs as InitializeComponent adds each child, which wires every text box. Labels are
            // skipped, so relabelling in the subclasses does not mark the control modified.
            if (!(e.Control is Label))
                e.Control.TextChanged += delegate { _modified = true; };
        }
    }

    /// <summary>
    /// 其他形态: 配置信息、预设值、验证规则
    /// </summary>
    public class FieldControlCommon : FieldControlBase
    {
        public FieldControlCommon()
        {
            InitializeComponent();
        }

        public override void Load(Field field)
        {
            textBoxConfig.Text = field.Config;
            textBoxPreset.Text = field.Preset;
            textBoxValidation.Text = field.ValidationRule;
        }

        public override void Save(Field field)
        {
            // Values are trimmed on save, so leading and trailing spaces typed by the user are
            // dropped.
            field.Config = textBoxConfig.Text.Trim();
            field.Preset = textBoxPreset.Text.Trim();
            field.ValidationRule = textBoxValidation.Text.Trim();
        }

        protected System.Windows.Forms.Label labelConfig;
        protected System.Windows.Forms.TextBox textBoxConfig;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxPreset;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxValidation;

        private void InitializeComponent()
        {
            this.labelConfig = new System.Windows.Forms.Label();
            this.textBoxConfig = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxPreset = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxValidation = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelConfig
            // 
            this.labelConfig.AutoSize = true;
            this.labelConfig.Location = new System.Drawing.Point(0, 3);
            this.labelConfig.Name = "labelConfig";
            this.labelConfig.Text = "配置：";
            // 
            // textBoxConfig
            // 
            this.textBoxConfig.Location = new System.Drawing.Point(59, 0);
            this.textBoxConfig.Multiline = true;
            this.textBoxConfig.Name = "textBoxConfig";
            this.textBoxConfig.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxConfig.Size = new System.Drawing.Size(332, 55);
            this.textBoxConfig.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 64);
            this.label2.Name = "label2";
            this.label2.Text = "预设值：";
            // 
            // textBoxPreset
            // 
            this.textBoxPreset.Location = new System.Drawing.Point(59, 61);
            this.textBoxPreset.Name = "textBoxPreset";
            this.textBoxPreset.Size = new System.Drawing.Size(121, 21);
            this.textBoxPreset.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(186, 64);
            this.label3.Name = "label3";
            this.label3.Text = "验证：";
            // 
            // textBoxValidation
            // 
            this.textBoxValidation.Location = new System.Drawing.Point(233, 61);
            this.textBoxValidation.Name = "textBoxValidation";
            this.textBoxValidation.Size = new System.Drawing.Size(158, 21);
            this.textBoxValidation.TabIndex = 5;
            // 
            // FieldControlCommon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelConfig);
            this.Controls.Add(this.textBoxConfig);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxPreset);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxValidation);
            this.Name = "FieldControlCommon";
            this.Size = new System.Drawing.Size(391, 82);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// 日期、时间、仅时间: 显示格式、预设值、验证规则
    /// </summary>
    public class FieldControlTime : FieldControlCommon
    {
        public FieldControlTime()
        {
            labelConfig.Text = "格式：";
            // Runs after FieldControlCommon's constructor has built the controls; labelConfig and
            // textBoxConfig are protected there, which lets this subclass change them.
            textBoxConfig.Multiline = false;
            Name = "FieldControlTime";
        }
    }

    /// <summary>
    /// 坐标控件: 配置信息、验证规则
    /// </summary>
    public class FieldControlCoord : FieldControlBase
    {
        public FieldControlCoord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Preset is neither shown nor saved by this control, unlike FieldControlCommon.
        /// </summary>
        public override void Load(Field field)
        {
            textBoxConfig.Text = field.Config;
            textBoxValidation.Text = field.ValidationRule;
        }

        public override void Save(Field field)
        {
            field.Config = textBoxConfig.Text.Trim();
            field.ValidationRule = textBoxValidation.Text.Trim();
        }

        protected System.Windows.Forms.Label labelConfig;
        private System.Windows.Forms.TextBox textBoxConfig;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxValidation;

        private void InitializeComponent()
        {
            this.labelConfig = new System.Windows.Forms.Label();
            this.textBoxConfig = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxValidation = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelConfig
            // 
            this.labelConfig.AutoSize = true;
            this.labelConfig.Location = new System.Drawing.Point(0, 3);
            this.labelConfig.Name = "labelConfig";
            this.labelConfig.Text = "地图配置：";
            // 
            // textBoxConfig
            // 
            this.textBoxConfig.Location = new System.Drawing.Point(71, 0);
            this.textBoxConfig.Name = "textBoxConfig";
            this.textBoxConfig.Size = new System.Drawing.Size(320, 21);
            this.textBoxConfig.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 30);
            this.label3.Name = "label3";
            this.label3.Text = "验证：";
            // 
            // textBoxValidation
            // 
            this.textBoxValidation.Location = new System.Drawing.Point(71, 27);
            this.textBoxValidation.Name = "textBoxValidation";
            this.textBoxValidation.Size = new System.Drawing.Size(121, 21);
            this.textBoxValidation.TabIndex = 3;
            // 
            // FieldControlCoord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelConfig);
            this.Controls.Add(this.textBoxConfig);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxValidation);
            this.Name = "FieldControlCoord";
            this.Size = new System.Drawing.Size(391, 82);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// 图片、可预览图片: 配置信息、验证规则
    /// </summary>
    public class FieldControlPhoto : FieldControlCoord
    {
        public FieldControlPhoto()
        {
            // Only labelConfig is protected in FieldControlCoord, so this subclass changes that
            // label's text and keeps the rest of the layout as it is.
            labelConfig.Text = "图片配置：";
            Name = "FieldControlPhoto";
        }
    }
}
