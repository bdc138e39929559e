/*
 * A fixed-size dialog that shows Setting.taskPointSelect as two radio buttons and saves the
 * choice. Load checks radioNoFinish only for the exact text "noFinish" and checks radioAll
 * otherwise. The OK handler stores "noFinish" or "all" and closes with DialogResult.OK, while
 * Cancel closes without writing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using City.CaseManager.服务;

namespace City.CaseManager.界面.坐标转换
{
    /// <summary>
    /// 坐标转换设置窗口。
    /// </summary>
    public class FormSetting : Form
    {
        private GroupBox groupBoxTaskPoint;
        private RadioButton radioNoFinish;
        private RadioButton radioAll;
        private Button iOK;
        private Button iCancel;

        public FormSetting()
        {
            InitializeComponent();
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {
            if (Setting.taskPointSelect == "noFinish")
                radioNoFinish.Checked = true;
            else
                radioAll.Checked = true;
        }

        /// <summary>
        /// 当单击“确定”按钮时发生。
        /// 保存设置。
        /// </summary>
        private void iOK_Click(object sender, EventArgs e)
        {
            Setting.taskPointSelect = radioNoFinish.Checked ? "noFinish" : "all";
            // Setting DialogResult closes the form when it is shown modally; the value is stored
            // before this line, so it is saved even if the caller ignores the result.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.groupBoxTaskPoint = new GroupBox();
            this.radioNoFinish = new RadioButton();
            this.radioAll = new RadioButton();
            this.iOK = new Button();
            this.iCancel = new Button();
            this.groupBoxTaskPoint.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBoxTaskPoint
            //
            this.groupBoxTaskPoint.Controls.Add(this.radioNoFinish);
            this.groupBoxTaskPoint.Controls.Add(this.radioAll);
            this.groupBoxTaskPoint.Location = new Point(12, 12);
            this.groupBoxTaskPoint.Name = "groupBoxTaskPoint";
            this.groupBoxTaskPoint.Size = new Size(352, 76);
            this.groupBoxTaskPoint.TabIndex = 0;
            this.groupBoxTaskPoint.TabStop = false;
            this.groupBoxTaskPoint.Text = "任务点（CIV_PATROL_TASK_POINT）转换范围";
            //
            // radioNoFinish
            //
            this.radioNoFinish.AutoSize = true;
            this.radioNoFinish.Location = new Point(15, 22);
            this.radioNoFinish.Name = "radioNoFinish";
            this.radioNoFinish.Size = new Size(239, 16);
            this.radioNoFinish.TabIndex = 0;
            this.radioNoFinish.Text = "仅转换正在进行及未开始的巡检任务的任务点";
            this.radioNoFinish.UseVisualStyleBackColor = true;
            //
            // radioAll
            //
            this.radioAll.AutoSize = true;
            this.radioAll.Location = new Point(15, 46);
            this.radioAll.Name = "radioAll";
            this.radioAll.Size = new Size(119, 16);
            this.radioAll.TabIndex = 1;
            this.radioAll.Text = "转换全部任务点";
            this.radioAll.UseVisualStyleBackColor = true;
            //
            // iOK
            //
            this.iOK.Location = new Point(208, 100);
            this.iOK.Name = "iOK";
            this.iOK.Size = new Size(75, 23);
            this.iOK.TabIndex = 1;
            this.iOK.Text = "确定";
            this.iOK.UseVisualStyleBackColor = true;
            this.iOK.Click += new EventHandler(this.iOK_Click);
            //
            // iCancel
            //
            this.iCancel.DialogResult = DialogResult.Cancel;
            this.iCancel.Location = new Point(289, 100);
            this.iCancel.Name = "iCancel";
            this.iCancel.Size = new Size(75, 23);
            this.iCancel.TabIndex = 2;
            this.iCancel.Text = "取消";
            this.iCancel.UseVisualStyleBackColor = true;
            //
            // FormSetting
            //
            this.AcceptButton = this.iOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.iCancel;
            this.ClientSize = new Size(376, 135);
            this.Controls.Add(this.groupBoxTaskPoint);
            this.Controls.Add(this.iOK);
            this.Controls.Add(this.iCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "坐标转换设置";
            this.Load += new EventHandler(this.FormSetting_Load);
            this.groupBoxTaskPoint.ResumeLayout(false);
            this.groupBoxTaskPoint.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
