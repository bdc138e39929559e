/*
 * Progress window that reports status text and a 0 to 1000 progress value, with an optional abort
 * button. The two setters may be called from worker threads: once the handle exists, they queue
 * the update to the UI thread. A click on abort raises AbortRequestedHandler.
 */
using System;
using System.Windows.Forms;

namespace City.CaseManager
{
    /// <summary>
    /// 进度窗口: new FormGo(true) 立即以非模态显示直到释放; new FormGo(false) 由调用者 ShowDialog
    /// </summary>
    public class FormGo : Form
    {
        public event Action<object> AbortRequestedHandler;

        public FormGo(bool showNow)
        {
            InitializeComponent();
            if (showNow)
            {
                Show();
                // Refresh paints the window at once, because the caller may keep this thread busy
                // before messages are pumped.
                Refresh();
            }
        }

        public string StatusText
        {
            set { SetStatusText(value); }
        }

        public bool AllowAbort
        {
            get { return iAbort.Visible; }
            // Setting this also re-enables the button, undoing the disable from an earlier click.
            set { iAbort.Visible = value; iAbort.Enabled = true; }
        }

        public void SetStatusText(string text)
        {
            // Before the handle exists, the label is set directly. Refresh repaints the label
            // without waiting for the message loop.
            if (InvokeRequired && IsHandleCreated) { BeginInvoke(new Action<string>(SetStatusText), text); return; }
            labelStatus.Text = text;
            labelStatus.Refresh();
        }

        /// <summary>
        /// 设置进度, 0 到 1000
        /// </summary>
        public void SetProgress(int progress)
        {
            if (InvokeRequired && IsHandleCreated) { BeginInvoke(new Action<int>(SetProgress), progress); return; }
            // Out-of-range values are clamped to the bar's Maximum of 1000: 1500 becomes 1000 and
            // -5 becomes 0.
            progressBar.Value = Math.Max(0, Math.Min(1000, progress));
        }

        void iAbort_Click(object sender, EventArgs e)
        {
            // The button is disabled so repeated clicks do not raise the event again until
            // AllowAbort is set.
            iAbort.Enabled = false;
            if (AbortRequestedHandler != null)
                AbortRequestedHandler(this);
        }

        private Label labelStatus;
        private ProgressBar progressBar;
        private Button iAbort;

        private void InitializeComponent()
        {
            this.labelStatus = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.iAbort = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.AutoEllipsis = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 12);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(360, 24);
            this.labelStatus.TabIndex = 0;
            this.labelStatus.Text = "请稍候...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 40);
            this.progressBar.Maximum = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(360, 20);
            this.progressBar.TabIndex = 1;
            // 
            // iAbort
            // 
            this.iAbort.Location = new System.Drawing.Point(297, 68);
            this.iAbort.Name = "iAbort";
            this.iAbort.Size = new System.Drawing.Size(75, 23);
            this.iAbort.TabIndex = 2;
            this.iAbort.Text = "中止";
            this.iAbort.UseVisualStyleBackColor = true;
            this.iAbort.Visible = false;
            this.iAbort.Click += new System.EventHandler(this.iAbort_Click);
            // 
            // FormGo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 100);
            this.ControlBox = false;
            this.Controls.Add(this.iAbort);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormGo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "正在处理";
            this.ResumeLayout(false);
        }
    }
}
