/*
 * Edits the coordinate transformation settings held in CoordTrans.Config. Through LoadConfig, the
 * constructor shows the current config in the source and target projection groups and in the
 * seven- and four-parameter panels; if no config is set, it shows a default one with seven
 * parameters. On OK, iOK_Click reads every field into a new CoordTransConfig, and ReadNumber and
 * ReadExpression report bad input through SetControlError, which sets the shared _hasError flag.
 * Only when no field was flagged is the new config assigned to CoordTrans.Config and the dialog
 * closed. Otherwise the dialog stays open, with error icons beside the offending boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 设置投影、转换参数窗体。
    /// 打开时显示当前的 CoordTrans.Config，单击“确定”后将设置写入 CoordTrans.Config。
    /// </summary>
    public class FormTransConfig : Form
    {
        private GroupBox groupSource;
        private Label label1;
        private ComboBox comboSourceCoordType;
        private Label label2;
        private ComboBox comboSourceEllipsoid;
        private Label label3;
        private TextBox textSourceL0;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox textSourceDX;
        private TextBox textSourceDXExpression;
        private TextBox textSourceDXReverseExpression;
        private Label label8;
        private TextBox textSourceDY;
        private TextBox textSourceDYExpression;
        private TextBox textSourceDYReverseExpression;
        private Label label9;
        private GroupBox groupTarget;
        private Label label10;
        private ComboBox comboTargetCoordType;
        private Label label11;
        private ComboBox comboTargetEllipsoid;
        private Label label12;
        private TextBox textTargetL0;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private TextBox textTargetDX;
        private TextBox textTargetDXExpression;
        private TextBox textTargetDXReverseExpression;
        private Label label17;
        private TextBox textTargetDY;
        private TextBox textTargetDYExpression;
        private TextBox textTargetDYReverseExpression;
        private Label label18;
        private GroupBox groupParam;
        private RadioButton radioSeven;
        private RadioButton radioFour;
        private Panel panelSeven;
        private Label label19;
        private TextBox textSevenDX;
        private Label label20;
        private TextBox textSevenDY;
        private Label label21;
        private TextBox textSevenDZ;
        private Label label22;
        private TextBox textSevenRX;
        private Label label23;
        private TextBox textSevenRY;
        private Label label24;
        private TextBox textSevenRZ;
        private Label label25;
        private TextBox textSevenM;
        private Label label26;
        private Panel panelFour;
        private Label label27;
        private TextBox textFourDX;
        private Label label28;
        private TextBox textFourDY;
        private Label label29;
        private TextBox textFourR;
        private Label label30;
        private TextBox textFourM;
        private CheckBox checkInverse;
        private Label label31;
        private TextBox textInverseDX;
        private Label label32;
        private TextBox textInverseDY;
        private Label label33;
        private TextBox textInverseR;
        private Label label34;
        private TextBox textInverseM;
        private Button iOK;
        private Button iCancel;
        private ErrorProvider errorProvider;
        private IContainer components = null;

        /// <summary>
        /// Set by SetControlError and reset at the start of each OK click. iOK_Click checks it only
        /// after all fields are read, so every bad field gets its icon in one pass.
        /// </summary>
        private bool _hasError = false;

        /// <summary>
        /// 构造一个 FormTransConfig 窗体实例，并显示当前的转换配置。
        /// </summary>
        public FormTransConfig()
        {
            InitializeComponent();

            CoordTransConfig config = CoordTrans.Config;
            if (config == null)
            {
                // Fallback so a missing config still fills every control, shown as seven-parameter
                // mode.
                config = new CoordTransConfig();
                config.transParam = new TransParamSeven();
            }
            LoadConfig(config);
        }

        private static string ToText(double value)
        {
            // The "R" format with invariant culture writes text that ReadNumber parses back to the
            // same double; 0.1 shows as "0.1", never a culture-specific "0,1".
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 显示转换配置。
        /// </summary>
        private void LoadConfig(CoordTransConfig config)
        {
            // Enum values are used directly as list indices, so the item order in
            // InitializeComponent must match CoordType; setting SelectedIndex outside the seven
            // items throws.
            comboSourceCoordType.SelectedIndex = (int)config.sourceCoordType;
            comboTargetCoordType.SelectedIndex = (int)config.targetCoordType;
            LoadProjectInfo(config.sourceProjectInfo, comboSourceEllipsoid, textSourceL0, textSourceDX, textSourceDY,
                textSourceDXExpression, textSourceDYExpression, textSourceDXReverseExpression, textSourceDYReverseExpression);
            LoadProjectInfo(config.targetProjectInfo, comboTargetEllipsoid, textTargetL0, textTargetDX, textTargetDY,
                textTargetDXExpression, textTargetDYExpression, textTargetDXReverseExpression, textTargetDYReverseExpression);

            // Both panels are filled. The panel matching the stored parameter type shows its
            // values, and the other shows a default instance, so switching the radio button later
            // displays those defaults.
            TransParamSeven seven = config.transParam as TransParamSeven ?? new TransParamSeven();
            textSevenDX.Text = ToText(seven.DX);
            textSevenDY.Text = ToText(seven.DY);
            textSevenDZ.Text = ToText(seven.DZ);
            textSevenRX.Text = ToText(seven.RX);
            textSevenRY.Text = ToText(seven.RY);
            textSevenRZ.Text = ToText(seven.RZ);
            textSevenM.Text = ToText(seven.M);

            TransParamFour four = config.transParam as TransParamFour ?? new TransParamFour();
            textFourDX.Text = ToText(four.DX);
            textFourDY.Text = ToText(four.DY);
            textFourR.Text = ToText(four.R);
            textFourM.Text = ToText(four.M);

            // With no stored inverse, the inverse boxes are prefilled with the inverse computed
            // from the four parameters shown above, while checkInverse stays unticked.
            TransParamFour inverse = config.transParamInverse as TransParamFour ?? four.GetInverse();
            textInverseDX.Text = ToText(inverse.DX);
            textInverseDY.Text = ToText(inverse.DY);
            textInverseR.Text = ToText(inverse.R);
            textInverseM.Text = ToText(inverse.M);

            // Checked may already equal the new value, in which case no CheckedChanged event is
            // raised.
            checkInverse.Checked = config.transParamInverse != null;
            radioFour.Checked = config.transParam is TransParamFour;
            radioSeven.Checked = !radioFour.Checked;
            // Called directly so the panel visibility and inverse box states always follow the
            // loaded values; radioFour has no handler of its own, and radioSeven's handler covers
            // both buttons.
            radioSeven_CheckedChanged(this, EventArgs.Empty);
            checkInverse_CheckedChanged(this, EventArgs.Empty);
        }

        private static void LoadProjectInfo(ProjectInfo info, ComboBox ellipsoid, TextBox l0, TextBox dx, TextBox dy,
            TextBox dxExpression, TextBox dyExpression, TextBox dxReverseExpression, TextBox dyReverseExpression)
        {
            // Same index-to-enum coupling as the coordinate types, here with the four ellipsoid
            // items.
            ellipsoid.SelectedIndex = (int)info.EllipsoidType;
            l0.Text = ToText(info.L0);
            dx.Text = ToText(info.DX);
            dy.Text = ToText(info.DY);
            // Expressions may be null, and a TextBox shows null as empty; ReadExpression turns
            // blank back into null, so the value round-trips.
            dxExpression.Text = info.DXExpression;
            dyExpression.Text = info.DYExpression;
            dxReverseExpression.Text = info.DXReverseExpression;
            dyReverseExpression.Text = info.DYReverseExpression;
        }

        /// <summary>
        /// 当选择七参数或四参数时发生。
        /// </summary>
        private void radioSeven_CheckedChanged(object sender, EventArgs e)
        {
            // Both panels sit at the same location, so only one is visible at a time.
            panelSeven.Visible = radioSeven.Checked;
            panelFour.Visible = !radioSeven.Checked;
        }

        /// <summary>
        /// 当勾选或取消“另行指定反算四参数”时发生。
        /// </summary>
        private void checkInverse_CheckedChanged(object sender, EventArgs e)
        {
            // The disabled boxes still hold their values, but iOK_Click reads them only when
            // checkInverse is ticked.
            textInverseDX.Enabled = checkInverse.Checked;
            textInverseDY.Enabled = checkInverse.Checked;
            textInverseR.Enabled = checkInverse.Checked;
            textInverseM.Enabled = checkInverse.Checked;
        }

        /// <summary>
        /// 在指定控件上显示错误提示。
        /// </summary>
        private void SetControlError(Control control, string errorText)
        {
            // The message appears as the tooltip of an icon placed left of the control.
            errorProvider.SetError(control, errorText);
            errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
            _hasError = true;
        }

        /// <summary>
        /// 读取数字，空白为 0。
        /// </summary>
        private double ReadNumber(TextBox textBox)
        {
            // Blank or whitespace text gives 0 with no error.
            string text = textBox.Text.Trim();
            if (text.Length == 0)
                return 0;

            double value;
            // Invariant culture with Float style accepts "1.5e3" as 1500 and rejects "1,5". On
            // failure TryParse leaves value at 0, which is returned, but _hasError then blocks the
            // commit.
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                SetControlError(textBox, "请填写数字。");
            return value;
        }

        /// <summary>
        /// 读取偏移量表达式，空白为不使用表达式。
        /// </summary>
        private string ReadExpression(TextBox textBox)
        {
            string text = textBox.Text.Trim();
            if (text.Length == 0)
                return null;

            try
            {
                // The expression is evaluated once at x = 0 and y = 0 only to test it; the result
                // is discarded. Only a FormatException becomes a field error, and the text is
                // returned even when flagged.
                CoorTransUtils.EvalExpression(0, 0, text);
            }
            catch (FormatException ex)
            {
                SetControlError(textBox, ex.Message);
            }
            return text;
        }

        private ProjectInfo ReadProjectInfo(ComboBox ellipsoid, TextBox l0, TextBox dx, TextBox dy,
            TextBox dxExpression, TextBox dyExpression, TextBox dxReverseExpression, TextBox dyReverseExpression)
        {
            ProjectInfo info = new ProjectInfo();
            // The selected index is cast straight to EllipsoidType, relying on the same item order
            // used by LoadProjectInfo.
            info.EllipsoidType = (EllipsoidType)ellipsoid.SelectedIndex;
            info.L0 = ReadNumber(l0);
            info.DX = ReadNumber(dx);
            info.DY = ReadNumber(dy);
            info.DXExpression = ReadExpression(dxExpression);
            info.DYExpression = ReadExpression(dyExpression);
            info.DXReverseExpression = ReadExpression(dxReverseExpression);
            info.DYReverseExpression = ReadExpression(dyReverseExpression);
            return info;
        }

        /// <summary>
        /// 当单击“确定”按钮时发生。
        /// 验证并保存转换配置到 CoordTrans.Config。
        /// </summary>
        private void iOK_Click(object sender, EventArgs e)
        {
            // 清除错误提示。
            errorProvider.Clear();
            _hasError = false;

            // A new object is built so a rejected attempt never alters the live CoordTrans.Config.
            CoordTransConfig config = new CoordTransConfig();
            config.sourceCoordType = (CoordType)comboSourceCoordType.SelectedIndex;
            config.targetCoordType = (CoordType)comboTargetCoordType.SelectedIndex;
            config.sourceProjectInfo = ReadProjectInfo(comboSourceEllipsoid, textSourceL0, textSourceDX, textSourceDY,
                textSourceDXExpression, textSourceDYExpression, textSourceDXReverseExpression, textSourceDYReverseExpression);
            config.targetProjectInfo = ReadProjectInfo(comboTargetEllipsoid, textTargetL0, textTargetDX, textTargetDY,
                textTargetDXExpression, textTargetDYExpression, textTargetDXReverseExpression, textTargetDYReverseExpression);

            // Only the parameter set of the visible panel is read; values typed into the hidden
            // panel are dropped, and in seven-parameter mode transParamInverse is not assigned.
            if (radioSeven.Checked)
            {
                TransParamSeven seven = new TransParamSeven();
                seven.DX = ReadNumber(textSevenDX);
                seven.DY = ReadNumber(textSevenDY);
                seven.DZ = ReadNumber(textSevenDZ);
                seven.RX = ReadNumber(textSevenRX);
                seven.RY = ReadNumber(textSevenRY);
                seven.RZ = ReadNumber(textSevenRZ);
                seven.M = ReadNumber(textSevenM);
                config.transParam = seven;
            }
            else
            {
                TransParamFour four = new TransParamFour();
                four.DX = ReadNumber(textFourDX);
                four.DY = ReadNumber(textFourDY);
                four.R = ReadNumber(textFourR);
                four.M = ReadNumber(textFourM);
                config.transParam = four;

                // When unticked, no inverse is assigned; LoadConfig then shows the computed
                // inverse the next time the dialog opens.
                if (checkInverse.Checked)
                {
                    TransParamFour inverse = new TransParamFour();
                    inverse.DX = ReadNumber(textInverseDX);
                    inverse.DY = ReadNumber(textInverseDY);
                    inverse.R = ReadNumber(textInverseR);
                    inverse.M = ReadNumber(textInverseM);
                    config.transParamInverse = inverse;
                }
            }

            // Leaves the dialog open with the error icons showing, and CoordTrans.Config
            // unchanged.
            if (_hasError)
                return;

            // 提交到当前配置。
            CoordTrans.Config = config;

            // 关闭窗口。
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// components owns the errorProvider created in InitializeComponent, so disposing it
        /// releases the provider too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupSource = new GroupBox();
            this.label1 = new Label();
            this.comboSourceCoordType = new ComboBox();
            this.label2 = new Label();
            this.comboSourceEllipsoid = new ComboBox();
            this.label3 = new Label();
            this.textSourceL0 = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.textSourceDX = new TextBox();
            this.textSourceDXExpression = new TextBox();
            this.textSourceDXReverseExpression = new TextBox();
            this.label8 = new Label();
            this.textSourceDY = new TextBox();
            this.textSourceDYExpression = new TextBox();
            this.textSourceDYReverseExpression = new TextBox();
            this.label9 = new Label();
            this.groupTarget = new GroupBox();
            this.label10 = new Label();
            this.comboTargetCoordType = new ComboBox();
            this.label11 = new Label();
            this.comboTargetEllipsoid = new ComboBox();
            this.label12 = new Label();
            this.textTargetL0 = new TextBox();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.textTargetDX = new TextBox();
            this.textTargetDXExpression = new TextBox();
            this.textTargetDXReverseExpression = new TextBox();
            this.label17 = new Label();
            this.textTargetDY = new TextBox();
            this.textTargetDYExpression = new TextBox();
            this.textTargetDYReverseExpression = new TextBox();
            this.label18 = new Label();
            this.groupParam = new GroupBox();
            this.radioSeven = new RadioButton();
            this.radioFour = new RadioButton();
            this.panelSeven = new Panel();
            this.label19 = new Label();
            this.textSevenDX = new TextBox();
            this.label20 = new Label();
            this.textSevenDY = new TextBox();
            this.label21 = new Label();
            this.textSevenDZ = new TextBox();
            this.label22 = new Label();
            this.textSevenRX = new TextBox();
            this.label23 = new Label();
            this.textSevenRY = new TextBox();
            this.label24 = new Label();
            this.textSevenRZ = new TextBox();
            this.label25 = new Label();
            this.textSevenM = new TextBox();
            this.label26 = new Label();
            this.panelFour = new Panel();
            this.label27 = new Label();
            this.textFourDX = new TextBox();
            this.label28 = new Label();
            this.textFourDY = new TextBox();
            this.label29 = new Label();
            this.textFourR = new TextBox();
            this.label30 = new Label();
            this.textFourM = new TextBox();
            this.checkInverse = new CheckBox();
            this.label31 = new Label();
            this.textInverseDX = new TextBox();
            this.label32 = new Label();
            this.textInverseDY = new TextBox();
            this.label33 = new Label();
            this.textInverseR = new TextBox();
            this.label34 = new Label();
            this.textInverseM = new TextBox();
            this.iOK = new Button();
            this.iCancel = new Button();
            this.errorProvider = new ErrorProvider(this.components);
            this.groupSource.SuspendLayout();
            this.groupTarget.SuspendLayout();
            this.groupParam.SuspendLayout();
            this.panelSeven.SuspendLayout();
            this.panelFour.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();
            //
            // groupSource
            //
            this.groupSource.Controls.Add(this.label1);
            this.groupSource.Controls.Add(this.comboSourceCoordType);
            this.groupSource.Controls.Add(this.label2);
            this.groupSource.Controls.Add(this.comboSourceEllipsoid);
            this.groupSource.Controls.Add(this.label3);
            this.groupSource.Controls.Add(this.textSourceL0);
            this.groupSource.Controls.Add(this.label4);
            this.groupSource.Controls.Add(this.label5);
            this.groupSource.Controls.Add(this.label6);
            this.groupSource.Controls.Add(this.label7);
            this.groupSource.Controls.Add(this.textSourceDX);
            this.groupSource.Controls.Add(this.textSourceDXExpression);
            this.groupSource.Controls.Add(this.textSourceDXReverseExpression);
            this.groupSource.Controls.Add(this.label8);
            this.groupSource.Controls.Add(this.textSourceDY);
            this.groupSource.Controls.Add(this.textSourceDYExpression);
            this.groupSource.Controls.Add(this.textSourceDYReverseExpression);
            this.groupSource.Controls.Add(this.label9);
            this.groupSource.Location = new Point(12, 12);
            this.groupSource.Name = "groupSource";
            this.groupSource.Size = new Size(362, 196);
            this.groupSource.TabIndex = 0;
            this.groupSource.TabStop = false;
            this.groupSource.Text = "原始坐标系";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "坐标类型：";
            //
            // comboSourceCoordType
            //
            this.comboSourceCoordType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSourceCoordType.FormattingEnabled = true;
            this.comboSourceCoordType.Items.AddRange(new object[] { "大地坐标（经纬度）", "高斯平面坐标", "谷歌经纬度（GCJ-02）", "谷歌墨卡托（GCJ-02）", "百度经纬度（BD-09）", "百度墨卡托（BD-09）", "空间直角坐标" });
            this.comboSourceCoordType.Location = new Point(80, 22);
            this.comboSourceCoordType.Name = "comboSourceCoordType";
            this.comboSourceCoordType.Size = new Size(180, 20);
            this.comboSourceCoordType.TabIndex = 1;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 53);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "椭球：";
            //
            // comboSourceEllipsoid
            //
            this.comboSourceEllipsoid.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSourceEllipsoid.FormattingEnabled = true;
            this.comboSourceEllipsoid.Items.AddRange(new object[] { "北京54（克拉索夫斯基）", "西安80（IAG 1975）", "WGS 84", "CGCS2000" });
            this.comboSourceEllipsoid.Location = new Point(80, 50);
            this.comboSourceEllipsoid.Name = "comboSourceEllipsoid";
            this.comboSourceEllipsoid.Size = new Size(150, 20);
            this.comboSourceEllipsoid.TabIndex = 3;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(236, 53);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "中央经线：";
            //
            // textSourceL0
            //
            this.textSourceL0.Location = new Point(302, 50);
            this.textSourceL0.Name = "textSourceL0";
            this.textSourceL0.Size = new Size(48, 21);
            this.textSourceL0.TabIndex = 5;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(80, 82);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "偏移量";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new Point(170, 82);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "正算表达式";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new Point(265, 82);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "反算表达式";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new Point(10, 101);
            this.label7.Name = "label7";
            this.label7.Size = new Size(23, 12);
            this.label7.TabIndex = 9;
            this.label7.Text = "X：";
            //
            // textSourceDX
            //
            this.textSourceDX.Location = new Point(80, 98);
            this.textSourceDX.Name = "textSourceDX";
            this.textSourceDX.Size = new Size(80, 21);
            this.textSourceDX.TabIndex = 10;
            //
            // textSourceDXExpression
            //
            this.textSourceDXExpression.Location = new Point(170, 98);
            this.textSourceDXExpression.Name = "textSourceDXExpression";
            this.textSourceDXExpression.Size = new Size(88, 21);
            this.textSourceDXExpression.TabIndex = 11;
            //
            // textSourceDXReverseExpression
            //
            this.textSourceDXReverseExpression.Location = new Point(265, 98);
            this.textSourceDXReverseExpression.Name = "textSourceDXReverseExpression";
            this.textSourceDXReverseExpression.Size = new Size(88, 21);
            this.textSourceDXReverseExpression.TabIndex = 12;
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new Point(10, 129);
            this.label8.Name = "label8";
            this.label8.Size = new Size(23, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "Y：";
            //
            // textSourceDY
            //
            this.textSourceDY.Location = new Point(80, 126);
            this.textSourceDY.Name = "textSourceDY";
            this.textSourceDY.Size = new Size(80, 21);
            this.textSourceDY.TabIndex = 14;
            //
            // textSourceDYExpression
            //
            this.textSourceDYExpression.Location = new Point(170, 126);
            this.textSourceDYExpression.Name = "textSourceDYExpression";
            this.textSourceDYExpression.Size = new Size(88, 21);
            this.textSourceDYExpression.TabIndex = 15;
            //
            // textSourceDYReverseExpression
            //
            this.textSourceDYReverseExpression.Location = new Point(265, 126);
            this.textSourceDYReverseExpression.Name = "textSourceDYReverseExpression";
            this.textSourceDYReverseExpression.Size = new Size(88, 21);
            this.textSourceDYReverseExpression.TabIndex = 16;
            //
            // label9
            //
            this.label9.ForeColor = SystemColors.GrayText;
            this.label9.Location = new Point(10, 156);
            this.label9.Name = "label9";
            this.label9.Size = new Size(343, 30);
            this.label9.TabIndex = 17;
            this.label9.Text = "X 为北向、Y 为东向（已含 500 公里东偏），中央经线单位为度；表达式为 x、y 的四则运算，如 x - 3000000。";
            //
            // groupTarget
            //
            this.groupTarget.Controls.Add(this.label10);
            this.groupTarget.Controls.Add(this.comboTargetCoordType);
            this.groupTarget.Controls.Add(this.label11);
            this.groupTarget.Controls.Add(this.comboTargetEllipsoid);
            this.groupTarget.Controls.Add(this.label12);
            this.groupTarget.Controls.Add(this.textTargetL0);
            this.groupTarget.Controls.Add(this.label13);
            this.groupTarget.Controls.Add(this.label14);
            this.groupTarget.Controls.Add(this.label15);
            this.groupTarget.Controls.Add(this.label16);
            this.groupTarget.Controls.Add(this.textTargetDX);
            this.groupTarget.Controls.Add(this.textTargetDXExpression);
            this.groupTarget.Controls.Add(this.textTargetDXReverseExpression);
            this.groupTarget.Controls.Add(this.label17);
            this.groupTarget.Controls.Add(this.textTargetDY);
            this.groupTarget.Controls.Add(this.textTargetDYExpression);
            this.groupTarget.Controls.Add(this.textTargetDYReverseExpression);
            this.groupTarget.Controls.Add(this.label18);
            this.groupTarget.Location = new Point(386, 12);
            this.groupTarget.Name = "groupTarget";
            this.groupTarget.Size = new Size(362, 196);
            this.groupTarget.TabIndex = 1;
            this.groupTarget.TabStop = false;
            this.groupTarget.Text = "目标坐标系";
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new Point(10, 25);
            this.label10.Name = "label10";
            this.label10.Size = new Size(65, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "坐标类型：";
            //
            // comboTargetCoordType
            //
            this.comboTargetCoordType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboTargetCoordType.FormattingEnabled = true;
            this.comboTargetCoordType.Items.AddRange(new object[] { "大地坐标（经纬度）", "高斯平面坐标", "谷歌经纬度（GCJ-02）", "谷歌墨卡托（GCJ-02）", "百度经纬度（BD-09）", "百度墨卡托（BD-09）", "空间直角坐标" });
            this.comboTargetCoordType.Location = new Point(80, 22);
            this.comboTargetCoordType.Name = "comboTargetCoordType";
            this.comboTargetCoordType.Size = new Size(180, 20);
            this.comboTargetCoordType.TabIndex = 1;
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new Point(10, 53);
            this.label11.Name = "label11";
            this.label11.Size = new Size(41, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "椭球：";
            //
            // comboTargetEllipsoid
            //
            this.comboTargetEllipsoid.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboTargetEllipsoid.FormattingEnabled = true;
            this.comboTargetEllipsoid.Items.AddRange(new object[] { "北京54（克拉索夫斯基）", "西安80（IAG 1975）", "WGS 84", "CGCS2000" });
            this.comboTargetEllipsoid.Location = new Point(80, 50);
            this.comboTargetEllipsoid.Name = "comboTargetEllipsoid";
            this.comboTargetEllipsoid.Size = new Size(150, 20);
            this.comboTargetEllipsoid.TabIndex = 3;
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new Point(236, 53);
            this.label12.Name = "label12";
            this.label12.Size = new Size(65, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "中央经线：";
            //
            // textTargetL0
            //
            this.textTargetL0.Location = new Point(302, 50);
            this.textTargetL0.Name = "textTargetL0";
            this.textTargetL0.Size = new Size(48, 21);
            this.textTargetL0.TabIndex = 5;
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new Point(80, 82);
            this.label13.Name = "label13";
            this.label13.Size = new Size(41, 12);
            this.label13.TabIndex = 6;
            this.label13.Text = "偏移量";
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new Point(170, 82);
            this.label14.Name = "label14";
            this.label14.Size = new Size(65, 12);
            this.label14.TabIndex = 7;
            this.label14.Text = "正算表达式";
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new Point(265, 82);
            this.label15.Name = "label15";
            this.label15.Size = new Size(65, 12);
            this.label15.TabIndex = 8;
            this.label15.Text = "反算表达式";
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new Point(10, 101);
            this.label16.Name = "label16";
            this.label16.Size = new Size(23, 12);
            this.label16.TabIndex = 9;
            this.label16.Text = "X：";
            //
            // textTargetDX
            //
            this.textTargetDX.Location = new Point(80, 98);
            this.textTargetDX.Name = "textTargetDX";
            this.textTargetDX.Size = new Size(80, 21);
            this.textTargetDX.TabIndex = 10;
            //
            // textTargetDXExpression
            //
            this.textTargetDXExpression.Location = new Point(170, 98);
            this.textTargetDXExpression.Name = "textTargetDXExpression";
            this.textTargetDXExpression.Size = new Size(88, 21);
            this.textTargetDXExpression.TabIndex = 11;
            //
            // textTargetDXReverseExpression
            //
            this.textTargetDXReverseExpression.Location = new Point(265, 98);
            this.textTargetDXReverseExpression.Name = "textTargetDXReverseExpression";
            this.textTargetDXReverseExpression.Size = new Size(88, 21);
            this.textTargetDXReverseExpression.TabIndex = 12;
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Location = new Point(10, 129);
            this.label17.Name = "label17";
            this.label17.Size = new Size(23, 12);
            this.label17.TabIndex = 13;
            this.label17.Text = "Y：";
            //
            // textTargetDY
            //
            this.textTargetDY.Location = new Point(80, 126);
            this.textTargetDY.Name = "textTargetDY";
            this.textTargetDY.Size = new Size(80, 21);
            this.textTargetDY.TabIndex = 14;
            //
            // textTargetDYExpression
            //
            this.textTargetDYExpression.Location = new Point(170, 126);
            this.textTargetDYExpression.Name = "textTargetDYExpression";
            this.textTargetDYExpression.Size = new Size(88, 21);
            this.textTargetDYExpression.TabIndex = 15;
            //
            // textTargetDYReverseExpression
            //
            this.textTargetDYReverseExpression.Location = new Point(265, 126);
            this.textTargetDYReverseExpression.Name = "textTargetDYReverseExpression";
            this.textTargetDYReverseExpression.Size = new Size(88, 21);
            this.textTargetDYReverseExpression.TabIndex = 16;
            //
            // label18
            //
            this.label18.ForeColor = SystemColors.GrayText;
            this.label18.Location = new Point(10, 156);
            this.label18.Name = "label18";
            this.label18.Size = new Size(343, 30);
            this.label18.TabIndex = 17;
            this.label18.Text = "X 为北向、Y 为东向（已含 500 公里东偏），中央经线单位为度；表达式为 x、y 的四则运算，如 x - 3000000。";
            //
            // groupParam
            //
            this.groupParam.Controls.Add(this.radioSeven);
            this.groupParam.Controls.Add(this.radioFour);
            this.groupParam.Controls.Add(this.panelSeven);
            this.groupParam.Controls.Add(this.panelFour);
            this.groupParam.Location = new Point(12, 216);
            this.groupParam.Name = "groupParam";
            this.groupParam.Size = new Size(736, 140);
            this.groupParam.TabIndex = 2;
            this.groupParam.TabStop = false;
            this.groupParam.Text = "转换参数";
            //
            // radioSeven
            //
            this.radioSeven.AutoSize = true;
            this.radioSeven.Location = new Point(15, 20);
            this.radioSeven.Name = "radioSeven";
            this.radioSeven.Size = new Size(71, 16);
            this.radioSeven.TabIndex = 0;
            this.radioSeven.Text = "七参数";
            this.radioSeven.CheckedChanged += new EventHandler(this.radioSeven_CheckedChanged);
            //
            // radioFour
            //
            this.radioFour.AutoSize = true;
            this.radioFour.Location = new Point(100, 20);
            this.radioFour.Name = "radioFour";
            this.radioFour.Size = new Size(71, 16);
            this.radioFour.TabIndex = 1;
            this.radioFour.Text = "四参数";
            //
            // panelSeven
            //
            this.panelSeven.Controls.Add(this.label19);
            this.panelSeven.Controls.Add(this.textSevenDX);
            this.panelSeven.Controls.Add(this.label20);
            this.panelSeven.Controls.Add(this.textSevenDY);
            this.panelSeven.Controls.Add(this.label21);
            this.panelSeven.Controls.Add(this.textSevenDZ);
            this.panelSeven.Controls.Add(this.label22);
            this.panelSeven.Controls.Add(this.textSevenRX);
            this.panelSeven.Controls.Add(this.label23);
            this.panelSeven.Controls.Add(this.textSevenRY);
            this.panelSeven.Controls.Add(this.label24);
            this.panelSeven.Controls.Add(this.textSevenRZ);
            this.panelSeven.Controls.Add(this.label25);
            this.panelSeven.Controls.Add(this.textSevenM);
            this.panelSeven.Controls.Add(this.label26);
            this.panelSeven.Location = new Point(6, 42);
            this.panelSeven.Name = "panelSeven";
            this.panelSeven.Size = new Size(724, 92);
            this.panelSeven.TabIndex = 2;
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Location = new Point(6, 7);
            this.label19.Name = "label19";
            this.label19.Size = new Size(71, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "ΔX（米）：";
            //
            // textSevenDX
            //
            this.textSevenDX.Location = new Point(86, 4);
            this.textSevenDX.Name = "textSevenDX";
            this.textSevenDX.Size = new Size(100, 21);
            this.textSevenDX.TabIndex = 1;
            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Location = new Point(206, 7);
            this.label20.Name = "label20";
            this.label20.Size = new Size(71, 12);
            this.label20.TabIndex = 2;
            this.label20.Text = "ΔY（米）：";
            //
            // textSevenDY
            //
            this.textSevenDY.Location = new Point(286, 4);
            this.textSevenDY.Name = "textSevenDY";
            this.textSevenDY.Size = new Size(100, 21);
            this.textSevenDY.TabIndex = 3;
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Location = new Point(406, 7);
            this.label21.Name = "label21";
            this.label21.Size = new Size(71, 12);
            this.label21.TabIndex = 4;
            this.label21.Text = "ΔZ（米）：";
            //
            // textSevenDZ
            //
            this.textSevenDZ.Location = new Point(486, 4);
            this.textSevenDZ.Name = "textSevenDZ";
            this.textSevenDZ.Size = new Size(100, 21);
            this.textSevenDZ.TabIndex = 5;
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.Location = new Point(6, 35);
            this.label22.Name = "label22";
            this.label22.Size = new Size(71, 12);
            this.label22.TabIndex = 6;
            this.label22.Text = "εX（秒）：";
            //
            // textSevenRX
            //
            this.textSevenRX.Location = new Point(86, 32);
            this.textSevenRX.Name = "textSevenRX";
            this.textSevenRX.Size = new Size(100, 21);
            this.textSevenRX.TabIndex = 7;
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Location = new Point(206, 35);
            this.label23.Name = "label23";
            this.label23.Size = new Size(71, 12);
            this.label23.TabIndex = 8;
            this.label23.Text = "εY（秒）：";
            //
            // textSevenRY
            //
            this.textSevenRY.Location = new Point(286, 32);
            this.textSevenRY.Name = "textSevenRY";
            this.textSevenRY.Size = new Size(100, 21);
            this.textSevenRY.TabIndex = 9;
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Location = new Point(406, 35);
            this.label24.Name = "label24";
            this.label24.Size = new Size(71, 12);
            this.label24.TabIndex = 10;
            this.label24.Text = "εZ（秒）：";
            //
            // textSevenRZ
            //
            this.textSevenRZ.Location = new Point(486, 32);
            this.textSevenRZ.Name = "textSevenRZ";
            this.textSevenRZ.Size = new Size(100, 21);
            this.textSevenRZ.TabIndex = 11;
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Location = new Point(6, 63);
            this.label25.Name = "label25";
            this.label25.Size = new Size(71, 12);
            this.label25.TabIndex = 12;
            this.label25.Text = "尺度(ppm)：";
            //
            // textSevenM
            //
            this.textSevenM.Location = new Point(86, 60);
            this.textSevenM.Name = "textSevenM";
            this.textSevenM.Size = new Size(100, 21);
            this.textSevenM.TabIndex = 13;
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.ForeColor = SystemColors.GrayText;
            this.label26.Location = new Point(206, 63);
            this.label26.Name = "label26";
            this.label26.Size = new Size(305, 12);
            this.label26.TabIndex = 14;
            this.label26.Text = "布尔莎模型，旋转为坐标系旋转，作用于空间直角坐标。";
            //
            // panelFour
            //
            this.panelFour.Controls.Add(this.label27);
            this.panelFour.Controls.Add(this.textFourDX);
            this.panelFour.Controls.Add(this.label28);
            this.panelFour.Controls.Add(this.textFourDY);
            this.panelFour.Controls.Add(this.label29);
            this.panelFour.Controls.Add(this.textFourR);
            this.panelFour.Controls.Add(this.label30);
            this.panelFour.Controls.Add(this.textFourM);
            this.panelFour.Controls.Add(this.checkInverse);
            this.panelFour.Controls.Add(this.label31);
            this.panelFour.Controls.Add(this.textInverseDX);
            this.panelFour.Controls.Add(this.label32);
            this.panelFour.Controls.Add(this.textInverseDY);
            this.panelFour.Controls.Add(this.label33);
            this.panelFour.Controls.Add(this.textInverseR);
            this.panelFour.Controls.Add(this.label34);
            this.panelFour.Controls.Add(this.textInverseM);
            this.panelFour.Location = new Point(6, 42);
            this.panelFour.Name = "panelFour";
            this.panelFour.Size = new Size(724, 92);
            this.panelFour.TabIndex = 3;
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Location = new Point(6, 7);
            this.label27.Name = "label27";
            this.label27.Size = new Size(71, 12);
            this.label27.TabIndex = 0;
            this.label27.Text = "ΔX（米）：";
            //
            // textFourDX
            //
            this.textFourDX.Location = new Point(86, 4);
            this.textFourDX.Name = "textFourDX";
            this.textFourDX.Size = new Size(80, 21);
            this.textFourDX.TabIndex = 1;
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Location = new Point(186, 7);
            this.label28.Name = "label28";
            this.label28.Size = new Size(71, 12);
            this.label28.TabIndex = 2;
            this.label28.Text = "ΔY（米）：";
            //
            // textFourDY
            //
            this.textFourDY.Location = new Point(266, 4);
            this.textFourDY.Name = "textFourDY";
            this.textFourDY.Size = new Size(80, 21);
            this.textFourDY.TabIndex = 3;
            //
            // label29
            //
            this.label29.AutoSize = true;
            this.label29.Location = new Point(366, 7);
            this.label29.Name = "label29";
            this.label29.Size = new Size(77, 12);
            this.label29.TabIndex = 4;
            this.label29.Text = "旋转（秒）：";
            //
            // textFourR
            //
            this.textFourR.Location = new Point(446, 4);
            this.textFourR.Name = "textFourR";
            this.textFourR.Size = new Size(80, 21);
            this.textFourR.TabIndex = 5;
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Location = new Point(546, 7);
            this.label30.Name = "label30";
            this.label30.Size = new Size(71, 12);
            this.label30.TabIndex = 6;
            this.label30.Text = "尺度(ppm)：";
            //
            // textFourM
            //
            this.textFourM.Location = new Point(626, 4);
            this.textFourM.Name = "textFourM";
            this.textFourM.Size = new Size(80, 21);
            this.textFourM.TabIndex = 7;
            //
            // checkInverse
            //
            this.checkInverse.AutoSize = true;
            this.checkInverse.Location = new Point(8, 34);
            this.checkInverse.Name = "checkInverse";
            this.checkInverse.Size = new Size(150, 16);
            this.checkInverse.TabIndex = 8;
            this.checkInverse.Text = "另行指定反算四参数";
            this.checkInverse.CheckedChanged += new EventHandler(this.checkInverse_CheckedChanged);
            //
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Location = new Point(6, 63);
            this.label31.Name = "label31";
            this.label31.Size = new Size(71, 12);
            this.label31.TabIndex = 9;
            this.label31.Text = "ΔX（米）：";
            //
            // textInverseDX
            //
            this.textInverseDX.Location = new Point(86, 60);
            this.textInverseDX.Name = "textInverseDX";
            this.textInverseDX.Size = new Size(80, 21);
            this.textInverseDX.TabIndex = 10;
            //
            // label32
            //
            this.label32.AutoSize = true;
            this.label32.Location = new Point(186, 63);
            this.label32.Name = "label32";
            this.label32.Size = new Size(71, 12);
            this.label32.TabIndex = 11;
            this.label32.Text = "ΔY（米）：";
            //
            // textInverseDY
            //
            this.textInverseDY.Location = new Point(266, 60);
            this.textInverseDY.Name = "textInverseDY";
            this.textInverseDY.Size = new Size(80, 21);
            this.textInverseDY.TabIndex = 12;
            //
            // label33
            //
            this.label33.AutoSize = true;
            this.label33.Location = new Point(366, 63);
            this.label33.Name = "label33";
            this.label33.Size = new Size(77, 12);
            this.label33.TabIndex = 13;
            this.label33.Text = "旋转（秒）：";
            //
            // textInverseR
            //
            this.textInverseR.Location = new Point(446, 60);
            this.textInverseR.Name = "textInverseR";
            this.textInverseR.Size = new Size(80, 21);
            this.textInverseR.TabIndex = 14;
            //
            // label34
            //
            this.label34.AutoSize = true;
            this.label34.Location = new Point(546, 63);
            this.label34.Name = "label34";
            this.label34.Size = new Size(71, 12);
            this.label34.TabIndex = 15;
            this.label34.Text = "尺度(ppm)：";
            //
            // textInverseM
            //
            this.textInverseM.Location = new Point(626, 60);
            this.textInverseM.Name = "textInverseM";
            this.textInverseM.Size = new Size(80, 21);
            this.textInverseM.TabIndex = 16;
            //
            // iOK
            //
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Location = new Point(592, 368);
            this.iOK.Name = "iOK";
            this.iOK.Size = new Size(75, 23);
            this.iOK.TabIndex = 3;
            this.iOK.Text = "确定";
            this.iOK.Click += new EventHandler(this.iOK_Click);
            //
            // iCancel
            //
            this.iCancel.DialogResult = DialogResult.Cancel;
            this.iCancel.UseVisualStyleBackColor = true;
            this.iCancel.Location = new Point(673, 368);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new Size(75, 23);
            this.iCancel.TabIndex = 4;
            this.iCancel.Text = "取消";
            //
            // errorProvider
            //
            this.errorProvider.ContainerControl = this;
            //
            // FormTransConfig
            //
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new Size(760, 403);
            this.Controls.Add(this.groupSource);
            this.Controls.Add(this.groupTarget);
            this.Controls.Add(this.groupParam);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.iCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTransConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置投影、转换参数";
            this.panelFour.ResumeLayout(false);
            this.panelFour.PerformLayout();
            this.panelSeven.ResumeLayout(false);
            this.panelSeven.PerformLayout();
            this.groupParam.ResumeLayout(false);
            this.groupParam.PerformLayout();
            this.groupTarget.ResumeLayout(false);
            this.groupTarget.PerformLayout();
            this.groupSource.ResumeLayout(false);
            this.groupSource.PerformLayout();
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
        }
    }
}
