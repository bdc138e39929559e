/*
 * Lists the tasks from Transfrom.QueryTransTasks in a checkable grouped list and runs the checked
 * ones, either for real or in test mode, through Transfrom.Execute on a BackgroundWorker. The run
 * buttons stay disabled until the parameter dialog leaves CoordTrans.Config non-null. Each run
 * starts the worker and then blocks on the modal progress form _formGo, which the completion
 * handler closes. The worker writes a log file and an error file that share one timestamp; the
 * completion handler reads both back and shows them. The static flags Transfrom.TestMode and
 * Transfrom.PendingAbort carry the run mode and abort request from the buttons to the worker and
 * completion handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace City.CaseManager
{
    //业务数据转换窗口
    public partial class FormTransform : Form
    {
        string _logFolder;
        /// <summary>
        /// One progress dialog is created with the form and reused for every run, so its settings
        /// and handlers persist between runs.
        /// </summary>
        FormGo _formGo = new FormGo(false);

        public FormTransform()
        {
            InitializeComponent();

            //美化界面
            VistaUI.SetDoubleBuffered(listViewFields);
            VistaUI.SetVistaTheme(listViewFields);

            _logFolder = Path.Combine(Application.StartupPath, "CoordTransLog");
            // Logs are kept per server and database:
            // StartupPath\CoordTransLog\<DataSource>\<Database>.
            _logFolder = Path.Combine(_logFolder, Access.Connection.DataSource);
            _logFolder = Path.Combine(_logFolder, Access.Connection.Database);
        }

        //加载转换任务
        private void FormTransform_Load(object sender, EventArgs e)
        {
            ReloadFields();
        }

        //加载转换任务
        private void ReloadFields()
        {
            listViewFields.BeginUpdate();
            listViewFields.Items.Clear();

            foreach (TransTask it in Transfrom.QueryTransTasks())
            {
                // Groups are looked up by key and created with the same text as key and header, so
                // later tasks with the same Group value join the existing group.
                ListViewGroup group = listViewFields.Groups[it.Group];
                if (group == null)
                    group = listViewFields.Groups.Add(it.Group, it.Group);

                ListViewItem li = listViewFields.Items.Add(it.TableName);
                li.SubItems.Add(it.FieldName);
                li.SubItems.Add(it.Count.ToString());
                li.SubItems.Add(it.Desc);
                li.Group = group;
                li.Tag = it;
                // Tasks with no rows are grayed and left unchecked; all others start checked.
                if (it.Count < 1)
                {
                    li.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                }
                else
                {
                    li.Checked = true;
                }
            }
            listViewFields.EndUpdate();
        }

        //设置投影、转换参数
        private void iTransConfig_Click(object sender, EventArgs e)
        {
            FormTransConfig form = new FormTransConfig();
            form.ShowDialog(this);

            // Checked only after the dialog closes; if no configuration was stored, the run
            // buttons keep their disabled state and prompt text.
            if (CoordTrans.Config != null)
            {
                iOK.Text = "开始转换";
                iOK.Enabled = true;
                iTestMode.Enabled = true;
                iTestMode.Visible = true;
            }
        }

        //全选
        private void iSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (ListViewItem li in listViewFields.Items)
                li.Checked = true;
        }

        //反选
        private void iSelectReverse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (ListViewItem li in listViewFields.Items)
                li.Checked = !li.Checked;
        }

        //开始正式转换
        private void iOK_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "注意：转换前确保 IIS 已停止，数据库已备份，转换后，需全面测试再上线\n\n转换过程中不可取消，是否立即开始？",
                "确认开始", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            List<TransTask> list = new List<TransTask>();
            foreach (ListViewItem li in listViewFields.Items)
            {
                if (!li.Checked)
                    continue;
                // Tag holds the TransTask attached in ReloadFields. An empty list is still passed
                // to the worker.
                list.Add(li.Tag as TransTask);
            }

            Transfrom.TestMode = false;

            // The worker must start before ShowDialog, because ShowDialog blocks until
            // backgroundWorker_RunWorkerCompleted closes _formGo. The abort link is disabled for a
            // real run.
            backgroundWorker.RunWorkerAsync(list);
            _formGo.AllowAbort = false;
            _formGo.SetProgress(0);
            _formGo.ShowDialog(this);
        }
        
        void _formGo_AbortRequestedHandler(object obj)
        {
            Transfrom.PendingAbort = true;
        }

        //后台工作线程
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //创建日志文件
            Directory.CreateDirectory(_logFolder);

            // The millisecond timestamp names both files, so LOG and ERR of one run pair up.
            // Passing it back in e.Result lets the completion handler rebuild the same paths.
            string time = DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss-fff");
            string fileNameLog = Path.Combine(_logFolder, string.Format("LOG-{0}.log", time));
            string fileNameErr = Path.Combine(_logFolder, string.Format("ERR-{0}.log", time));

            // FileMode.Create truncates any file that already has the same name. The writers are
            // flushed and closed by the using blocks before the completion handler reopens the
            // files.
            using (FileStream logStream = new FileStream(fileNameLog, FileMode.Create))
            using (StreamWriter logWriter = new StreamWriter(logStream))
            using (FileStream errFStream = new FileStream(fileNameErr, FileMode.Create))
            using (StreamWriter errWriter = new StreamWriter(errFStream))
            {
                //取得参数并执行
                Transfrom.Execute(e.Argument as List<TransTask>,
                    _formGo.SetStatusText, _formGo.SetProgress, errWriter, logWriter);
                // Set only when Execute returns normally; an exception skips this and reaches the
                // completion handler as e.Error.
                e.Result = time;
            }
        }

        //后台工作线程完成
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the progress form first ends the blocking ShowDialog call in the button
            // handler that started the run.
            _formGo.Close();

            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else
            {
                string time = e.Result as string;
                string fileNameLog = Path.Combine(_logFolder, string.Format("LOG-{0}.log", time));
                string fileNameErr = Path.Combine(_logFolder, string.Format("ERR-{0}.log", time));

                string msgLog;
                using (FileStream logStream = new FileStream(fileNameLog, FileMode.Open))
                using (StreamReader logReader = new StreamReader(logStream))
                    msgLog = logReader.ReadToEnd();

                string msgErr;
                using (FileStream errFStream = new FileStream(fileNameErr, FileMode.Open))
                using (StreamReader errReader = new StreamReader(errFStream))
                    msgErr = errReader.ReadToEnd();

                // The message depends first on whether the error file has text, then on TestMode,
                // then on PendingAbort.
                if (!string.IsNullOrEmpty(msgErr))
                {
                    if (!Transfrom.TestMode)
                    {
                        FormTextEditor.ViewText(this, "转换过程中发生以下问题，已被忽略，可能需要进一步手动处理:\n\n" +
                            msgErr + "\n\n过程日志如下:\n\n" + msgLog, "警告信息");
                    }
                    else
                    {
                        FormTextEditor.ViewText(this, "模拟运行过程中发生以下问题，在正式运行时，这些发生错误的位置将被跳过:\n\n" +
                            msgErr + "\n\n过程日志如下:\n\n" + msgLog, "警告信息");
                    }
                }
                else
                {
                    if (!Transfrom.TestMode)
                    {
                        FormTextEditor.ViewText(this, "转换完成, 期间没有发生任何错误, 以下是过程日志:\n\n"
                            + msgLog, "转换日志");
                    }
                    else
                    {
                        // PendingAbort is set by _formGo_AbortRequestedHandler when the user
                        // aborts a test run.
                        if (Transfrom.PendingAbort)
                        {
                            FormTextEditor.ViewText(this, "模拟运行已取消, 期间没有发生任何错误, 以下是过程日志:\n\n"
                                + msgLog, "转换日志");
                        }
                        else
                        {
                            FormTextEditor.ViewText(this, "模拟运行已完成, 期间没有发生任何错误, 以下是过程日志:\n\n"
                                + msgLog, "转换日志");
                        }
                    }
                }
            }
        }

        private void iTestMode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (MessageBox.Show(this, "模拟运行不影响在线业务，不会对数据库进行任何改动，可以提前检测出转换过程中可能发生的问题。\n\n是否立即开始模拟运行？",
                "模拟运行", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            List<TransTask> list = new List<TransTask>();
            foreach (ListViewItem li in listViewFields.Items)
            {
                if (!li.Checked)
                    continue;
                list.Add(li.Tag as TransTask);
            }

            // TestMode is static, so the completion handler reads the same value to pick its
            // wording.
            Transfrom.TestMode = true;

            backgroundWorker.RunWorkerAsync(list);
            _formGo.AllowAbort = true;
            _formGo.SetProgress(0);
            // Lets the abort request in the progress form reach Transfrom.PendingAbort through
            // _formGo_AbortRequestedHandler.
            _formGo.AbortRequestedHandler += new Action<object>(_formGo_AbortRequestedHandler);
            _formGo.ShowDialog(this);
        }
        //打开设置窗口
        private void button1_Click(object sender, EventArgs e)
        {          
            // Opens the separate settings dialog modally; nothing on this form is refreshed
            // afterwards.
            City.CaseManager.界面.坐标转换.FormSetting form = new City.CaseManager.界面.坐标转换.FormSetting();
            form.ShowDialog(this);
        }

    }
}
