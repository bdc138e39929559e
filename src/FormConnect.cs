/*
 * Collects SQL Server credentials, lists the databases on that server that contain a FLOWCTRLTBL
 * table, and on OK hands the chosen connection to Access. Connect must succeed before OK accepts a
 * database: editing host, user or password empties and disables the database list, and OK then
 * connects instead of closing. In login mode the last used settings and a newest-first history of
 * up to ten connections are read from and written under AppRegistry.Root, with passwords kept only
 * when remember is checked. Otherwise the form is a plain dialog filled through the
 * ConnectionContent property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace City.CaseManager {
	public class FormConnect : Form {
		Label		labelTitle;
		Label		label2;
		Panel		panelBorder;
		Button		iCancel;
		Button		iOK;
		Button		iConnect;
		ComboBox	comboBoxDatabase;
		Label		label6;
		TextBox		textBoxPassword;
		Label		label5;
		TextBox		textBoxUser;
		Label		label4;
		Label		label3;
		/// <summary>
		/// Chosen in the constructor; decides whether version, recent settings and history are
		/// loaded and saved.
		/// </summary>
		bool		_loginMode = false;
		CheckBox	checkBoxRemember;
		Label		labelVersion;
		TextBox		textBoxHost;
		Button		iHistory;
		ContextMenuStrip contextMenuHistory;
		ToolStripMenuItem 没有历史ToolStripMenuItem;
		ConnectionContent _connectionContent = null;
		public ConnectionContent ConnectionContent {
			get {
				return _connectionContent;
			}
			// Assigning a value after construction copies it into the controls; null leaves the UI
			// as it is.
			set {
				_connectionContent = value;
				if (_connectionContent != null) ConnectionContentToUI(_connectionContent);
			}
		}
		private IContainer components = null;

		public FormConnect(bool loginMode = true) {
			InitializeComponent();
			_loginMode = loginMode;
			if (_loginMode) {
				LoadVersion();
				LoadHistory();
				ConnectionContentToUI(LoadRecent());
			}
			else {
				FormBorderStyle = FormBorderStyle.FixedDialog;
				panelBorder.BorderStyle = BorderStyle.None;
				Opacity = 1;
				iHistory.Visible = false;
				// Widens the host box to end one pixel before the hidden button's right edge:
				// 114+178=292 and 292+24=316, so the width grows by 23 to 201, matching the user
				// and password boxes.
				textBoxHost.Width += (iHistory.Location.X + iHistory.Width) - (textBoxHost.Location.X + textBoxHost.Width) - 1;
				checkBoxRemember.Visible = false;
				labelVersion.Visible = false;
				labelTitle.Visible = false;
				if (_connectionContent != null) ConnectionContentToUI(_connectionContent);
			}
		}

		private void LoadVersion() {
			Version v = Assembly.GetEntryAssembly().GetName().Version;
			// The build number is read as a count of days after the fixed base date, so Build 100
			// shows the base date plus 100 days.
			DateTime buildDate = new DateTime(2000, 1, 1).Add(TimeSpan.FromDays(v.Build));
			labelVersion.Text = string.Format("V{0} ({1})", v.ToString(3), buildDate.ToString("yyyy-MM-dd"));
		}

		private ConnectionContent LoadRecent() {
			// Registry defaults apply when a value has never been saved; the password passes
			// through AppRegistry.Unprotect.
			ConnectionContent cc = new ConnectionContent {
				DataSource = Convert.ToString(AppRegistry.Root.GetValue("DataSource", ".")),
				UserID = Convert.ToString(AppRegistry.Root.GetValue("UserID", "sa")),
				Password = AppRegistry.Unprotect(AppRegistry.Root.GetValue("Password", "sa")),
				Remember = Convert.ToBoolean(AppRegistry.Root.GetValue("Remember", true)),
				InitialCatalog = Convert.ToString(AppRegistry.Root.GetValue("InitialCatalog", "")),
			};
			return cc;
		}
		private void SaveRecent(ConnectionContent cc) {
			AppRegistry.Root.SetValue("DataSource", cc.DataSource);
			AppRegistry.Root.SetValue("UserID", cc.UserID);
			AppRegistry.Root.SetValue("InitialCatalog", cc.InitialCatalog);
			// Without remember the saved password is blanked, so an earlier stored password does
			// not survive.
			if (cc.Remember) {
				AppRegistry.Root.SetValue("Password", AppRegistry.Protect(cc.Password));
				AppRegistry.Root.SetValue("Remember", cc.Remember);
			}
			else {
				AppRegistry.Root.SetValue("Password", "");
				AppRegistry.Root.SetValue("Remember", false);
			}
		}

		private ConnectionContent UIToConnectionContent() {
			ConnectionContent cc = new ConnectionContent {
				DataSource = textBoxHost.Text.Trim(),
				UserID = textBoxUser.Text.Trim(),
				Password = textBoxPassword.Text,
				InitialCatalog = comboBoxDatabase.Text,
				Remember = checkBoxRemember.Checked,
				Time = DateTime.Now
			};
			// Index 0 is the placeholder row and -1 means no selection; both give an empty
			// catalog.
			if (comboBoxDatabase.SelectedIndex < 1) cc.InitialCatalog = "";
			if (string.IsNullOrEmpty(cc.DataSource)) cc.DataSource = "(local)";
			return cc;
		}

		private void ConnectionContentToUI(ConnectionContent cc) {
			// Each text assignment here fires a TextChanged handler, so the database list is
			// cleared and disabled.
			textBoxHost.Text = cc.DataSource;
			textBoxUser.Text = cc.UserID;
			checkBoxRemember.Checked = cc.Remember;
			// The catalog is kept in Tag because the list is empty until Connect refills it and
			// then selects this name.
			comboBoxDatabase.Tag = cc.InitialCatalog;
			if (checkBoxRemember.Checked) textBoxPassword.Text = cc.Password;
			else textBoxPassword.Text = "";
		}

		private List<ConnectionContent> LoadHistory() {
			List<ConnectionContent> list = new List<ConnectionContent>();
			using (RegistryKey history = AppRegistry.Root.OpenSubKey("History")) {
				if (history == null) return list;
				foreach (string historyKey in history.GetSubKeyNames()) {
					using (RegistryKey h = history.OpenSubKey(historyKey)) {
						ConnectionContent cc = new ConnectionContent {
							DataSource = Convert.ToString(h.GetValue("DataSource", "")),
							UserID = Convert.ToString(h.GetValue("UserID", "")),
							Password = AppRegistry.Unprotect(h.GetValue("Password", "")),
							InitialCatalog = Convert.ToString(h.GetValue("InitialCatalog", "")),
							Remember = Convert.ToBoolean(h.GetValue("Remember", false)),
							Time = Convert.ToDateTime(h.GetValue("Time", DateTime.Now))
						};
						// Entries without a host are skipped.
						if (string.IsNullOrEmpty(cc.DataSource)) {
							continue;
						}
						list.Add(cc);
					}
				}
			}
			return list;
		}
		private void AppendHistory(ConnectionContent newCC) {
			List<ConnectionContent> list = LoadHistory();
			foreach (ConnectionContent cc in list) {
				// Host plus catalog identify an entry; a match is moved to the front rather than
				// duplicated, and the loop breaks right after removing it so the enumeration does
				// not continue over the changed list.
				if (cc.DataSource == newCC.DataSource && cc.InitialCatalog == newCC.InitialCatalog) {
					list.Remove(cc);
					break;
				}
			}
			list.Insert(0, newCC);
			// Each save trims one entry, so at most ten are kept: ten old entries plus a new one
			// drop the oldest.
			if (list.Count > 10) list.RemoveAt(list.Count - 1);
			using (RegistryKey history = AppRegistry.Root.CreateSubKey("History")) {
				// All old subkeys are deleted and the list is rewritten under keys 0, 1, 2 and so
				// on in list order, newest at 0.
				foreach (string historyKey in history.GetSubKeyNames()) history.DeleteSubKeyTree(historyKey);
				for (int i = 0; i < list.Count; ++i) {
					ConnectionContent cc = list[i];
					using (RegistryKey h = history.CreateSubKey(i.ToString())) {
						h.SetValue("DataSource", cc.DataSource);
						h.SetValue("UserID", cc.UserID);
						h.SetValue("InitialCatalog", cc.InitialCatalog);
						h.SetValue("Time", cc.Time);
						if (cc.Remember) {
							h.SetValue("Remember", cc.Remember);
							h.SetValue("Password", AppRegistry.Protect(cc.Password));
						}
						else {
							h.SetValue("Remember", false);
							h.SetValue("Password", "");
						}
						h.Close();
					}
				}
				history.Close();
			}
		}

		private void ClearHistory() {
			// Removes the entries but keeps the History key itself.
			using (RegistryKey history = AppRegistry.Root.CreateSubKey("History")) {
				foreach (string historyKey in history.GetSubKeyNames()) history.DeleteSubKeyTree(historyKey);
			}
		}
		
		private bool Connect(string host, string user, string password, bool dropDown) {
			using (new WaitCursor()) {
				using (new ControlState(iConnect)) {
					iConnect.Enabled = false;
					this.Refresh();
					SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
					sb.DataSource = host;
					sb.UserID = user;
					sb.Password = password;
					using (SqlConnection sqlConn = new SqlConnection(sb.ToString())) {
						try {
							sqlConn.Open();
						}
						catch (Exception ex) {
							MessageBox.Show(ex.Message);
							return false;
						}
						comboBoxDatabase.BeginUpdate();
						comboBoxDatabase.Items.Clear();
						comboBoxDatabase.Items.Add("<请选择>");
						comboBoxDatabase.SelectedIndex = 0;
						List<string> dbList = new List<string>();
						using (SqlCommand sqlCmd1 = sqlConn.CreateCommand()) {
							sqlCmd1.CommandText = "select name from master..sysdatabases order by name";
							using (SqlDataReader r = sqlCmd1.ExecuteReader()) {
								while (r.Read()) {
									dbList.Add(Convert.ToString(r["NAME"]));
								}
							}
						}
						foreach (string dbName in dbList) {
							using (SqlCommand sqlCmd2 = sqlConn.CreateCommand()) {
								// A database is listed only if it has a FLOWCTRLTBL table; a ']'
								// in its name is doubled so the bracketed name stays one
								// identifier.
								sqlCmd2.CommandText = "select name from [" + dbName.Replace("]", "]]") + "].sys.tables where name = 'FLOWCTRLTBL'";
								// A database whose query throws is left out without a message.
								try {
									if (sqlCmd2.ExecuteScalar() == null) {
										continue;
									}
									comboBoxDatabase.Items.Add(dbName);
								}
								catch {
								}
							}
						}
						// Reselects the catalog that ConnectionContentToUI kept in Tag.
						if (comboBoxDatabase.Tag is string) comboBoxDatabase.Text = comboBoxDatabase.Tag as string;
						else comboBoxDatabase.SelectedIndex = 0;
						comboBoxDatabase.Enabled = true;
						comboBoxDatabase.EndUpdate();
						comboBoxDatabase.Select();
						comboBoxDatabase.Focus();
						comboBoxDatabase.DroppedDown = dropDown;
					}
				}
			}
			return true;
		}

		private void iConnect_Click(object sender, EventArgs e) {
			// Clicks that carry MouseEventArgs keep the list closed; other clicks, such as OK
			// pressed with Enter and passed on from iOK_Click, open it after connecting.
			Connect(textBoxHost.Text.Trim(), textBoxUser.Text.Trim(), textBoxPassword.Text, (e is MouseEventArgs) ? false : true);
		}
		private void iOK_Click(object sender, EventArgs e) {
			// A disabled list means no successful Connect since the last edit, so OK connects
			// first and needs a second press to finish.
			if (!comboBoxDatabase.Enabled) {
				iConnect_Click(sender, e);
				return;
			}
			if (comboBoxDatabase.SelectedIndex < 1) {
				MessageBox.Show("请选择数据库。");
				return;
			}
			ConnectionContent cc = UIToConnectionContent();
			try {
				using (new WaitCursor())
				{
					// 创建数据库连接
					Access.ConnectionString = cc.ConnectionString;
					// A null Access.Connection after setting the string is treated as failure and
					// shown like any other exception.
					if (Access.Connection == null) throw new Exception("无法连接数据库。");
				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message);
				return;
			}

			// Settings and history are saved only in login mode and only after the connection
			// worked.
			if (_loginMode) {
				SaveRecent(cc);
				AppendHistory(cc);
			}
			_connectionContent = cc;
			DialogResult = DialogResult.OK;
		}
		private void textBoxHost_TextChanged(object sender, EventArgs e) {
			// Any edit to the host invalidates the listed databases; the user and password boxes
			// do the same.
			comboBoxDatabase.Enabled = false;
			comboBoxDatabase.Items.Clear();
		}

		private void textBoxUser_TextChanged(object sender, EventArgs e) {
			comboBoxDatabase.Enabled = false;
			comboBoxDatabase.Items.Clear();
		}

		private void textBoxPassword_TextChanged(object sender, EventArgs e) {
			comboBoxDatabase.Enabled = false;
			comboBoxDatabase.Items.Clear();
		}

		private void iHistory_Click(object sender, EventArgs e) {
			contextMenuHistory.Show(iHistory, new Point(0, iHistory.Height));
		}

		private void contextMenuHistory_Opening(object sender, CancelEventArgs e) {
			// The menu is rebuilt from the registry on every opening, so it reflects saves and
			// clears made since the last opening.
			contextMenuHistory.Items.Clear();
			List<ConnectionContent> list = LoadHistory();
			if (list == null || list.Count < 1) {
				contextMenuHistory.Items.Add("<没有历史记录>").Enabled = false;
				return;
			}
			foreach (ConnectionContent cc in list) {
				ToolStripItem tsi = contextMenuHistory.Items.Add(cc.ToString());
				tsi.Click += new EventHandler(tsi_Click);
				// The item's Tag carries its ConnectionContent for tsi_Click.
				tsi.Tag = cc;
			}
			contextMenuHistory.Items.Add(new ToolStripSeparator());
			contextMenuHistory.Items.Add("清除历史").Click += new EventHandler(iClearHistory_Click);
		}

		private void iClearHistory_Click(object sender, EventArgs e) {
			ClearHistory();
		}

		private void tsi_Click(object sender, EventArgs e) {
			if (!(sender is ToolStripItem)) return;
			ToolStripItem m = sender as ToolStripItem;
			ConnectionContent cc = m.Tag as ConnectionContent;
			ConnectionContentToUI(cc);
			// Connects automatically only when the entry kept its password; otherwise the fields
			// are filled and the user types the password.
			if (cc.Remember) Connect(cc.DataSource, cc.UserID, cc.Password, false);
		}
		
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.labelTitle = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panelBorder = new System.Windows.Forms.Panel();
			this.iHistory = new System.Windows.Forms.Button();
			this.textBoxHost = new System.Windows.Forms.TextBox();
			this.labelVersion = new System.Windows.Forms.Label();
			this.checkBoxRemember = new System.Windows.Forms.CheckBox();
			this.iCancel = new System.Windows.Forms.Button();
			this.iOK = new System.Windows.Forms.Button();
			this.iConnect = new System.Windows.Forms.Button();
			this.comboBoxDatabase = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxUser = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.contextMenuHistory = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.没有历史ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelBorder.SuspendLayout();
			this.contextMenuHistory.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelTitle.ForeColor = System.Drawing.Color.ForestGreen;
			this.labelTitle.Location = new System.Drawing.Point(14, 22);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(168, 16);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "工单流程中心配置工具";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label2.Location = new System.Drawing.Point(11, 53);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(190, 24);
			this.label2.TabIndex = 2;
			this.label2.Text = "连接 SQL Server";
			// 
			// panelBorder
			// 
			this.panelBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBorder.Controls.Add(this.iHistory);
			this.panelBorder.Controls.Add(this.textBoxHost);
			this.panelBorder.Controls.Add(this.labelVersion);
			this.panelBorder.Controls.Add(this.checkBoxRemember);
			this.panelBorder.Controls.Add(this.iCancel);
			this.panelBorder.Controls.Add(this.iOK);
			this.panelBorder.Controls.Add(this.iConnect);
			this.panelBorder.Controls.Add(this.comboBoxDatabase);
			this.panelBorder.Controls.Add(this.label6);
			this.panelBorder.Controls.Add(this.textBoxPassword);
			this.panelBorder.Controls.Add(this.label5);
			this.panelBorder.Controls.Add(this.textBoxUser);
			this.panelBorder.Controls.Add(this.label4);
			this.panelBorder.Controls.Add(this.label3);
			this.panelBorder.Controls.Add(this.labelTitle);
			this.panelBorder.Controls.Add(this.label2);
			this.panelBorder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBorder.Location = new System.Drawing.Point(0, 0);
			this.panelBorder.Name = "panelBorder";
			this.panelBorder.Size = new System.Drawing.Size(373, 360);
			this.panelBorder.TabIndex = 0;
			// 
			// iHistory
			// 
			this.iHistory.Location = new System.Drawing.Point(292, 122);
			this.iHistory.Name = "iHistory";
			this.iHistory.Size = new System.Drawing.Size(24, 23);
			this.iHistory.TabIndex = 5;
			this.iHistory.Text = "+";
			this.iHistory.UseVisualStyleBackColor = true;
			this.iHistory.Click += new System.EventHandler(this.iHistory_Click);
			// 
			// textBoxHost
			// 
			this.textBoxHost.Location = new System.Drawing.Point(114, 123);
			this.textBoxHost.Name = "textBoxHost";
			this.textBoxHost.Size = new System.Drawing.Size(178, 21);
			this.textBoxHost.TabIndex = 4;
			this.textBoxHost.TextChanged += new System.EventHandler(this.textBoxHost_TextChanged);
			// 
			// labelVersion
			// 
			this.labelVersion.AutoSize = true;
			this.labelVersion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelVersion.Location = new System.Drawing.Point(188, 26);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(53, 12);
			this.labelVersion.TabIndex = 1;
			this.labelVersion.Text = "<版本号>";
			// 
			// checkBoxRemember
			// 
			this.checkBoxRemember.AutoSize = true;
			this.checkBoxRemember.Location = new System.Drawing.Point(195, 206);
			this.checkBoxRemember.Name = "checkBoxRemember";
			this.checkBoxRemember.Size = new System.Drawing.Size(72, 16);
			this.checkBoxRemember.TabIndex = 11;
			this.checkBoxRemember.Text = "记住密码";
			this.checkBoxRemember.UseVisualStyleBackColor = true;
			// 
			// iCancel
			// 
			this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.iCancel.Location = new System.Drawing.Point(265, 308);
			this.iCancel.Name = "iCancel";
			this.iCancel.Size = new System.Drawing.Size(75, 23);
			this.iCancel.TabIndex = 15;
			this.iCancel.Text = "取消";
			this.iCancel.UseVisualStyleBackColor = true;
			// 
			// iOK
			// 
			this.iOK.Location = new System.Drawing.Point(184, 308);
			this.iOK.Name = "iOK";
			this.iOK.Size = new System.Drawing.Size(75, 23);
			this.iOK.TabIndex = 14;
			this.iOK.Text = "确定";
			this.iOK.UseVisualStyleBackColor = true;
			this.iOK.Click += new System.EventHandler(this.iOK_Click);
			// 
			// iConnect
			// 
			this.iConnect.Location = new System.Drawing.Point(114, 202);
			this.iConnect.Name = "iConnect";
			this.iConnect.Size = new System.Drawing.Size(75, 23);
			this.iConnect.TabIndex = 10;
			this.iConnect.Text = "连接";
			this.iConnect.UseVisualStyleBackColor = true;
			this.iConnect.Click += new System.EventHandler(this.iConnect_Click);
			// 
			// comboBoxDatabase
			// 
			this.comboBoxDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDatabase.Enabled = false;
			this.comboBoxDatabase.FormattingEnabled = true;
			this.comboBoxDatabase.Location = new System.Drawing.Point(114, 245);
			this.comboBoxDatabase.Name = "comboBoxDatabase";
			this.comboBoxDatabase.Size = new System.Drawing.Size(201, 20);
			this.comboBoxDatabase.TabIndex = 13;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(55, 248);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 12);
			this.label6.TabIndex = 12;
			this.label6.Text = "数据库：";
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(114, 177);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.PasswordChar = '*';
			this.textBoxPassword.Size = new System.Drawing.Size(201, 21);
			this.textBoxPassword.TabIndex = 9;
			this.textBoxPassword.TextChanged += new System.EventHandler(this.textBoxPassword_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(67, 180);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(41, 12);
			this.label5.TabIndex = 8;
			this.label5.Text = "密码：";
			// 
			// textBoxUser
			// 
			this.textBoxUser.Location = new System.Drawing.Point(114, 150);
			this.textBoxUser.Name = "textBoxUser";
			this.textBoxUser.Size = new System.Drawing.Size(201, 21);
			this.textBoxUser.TabIndex = 7;
			this.textBoxUser.TextChanged += new System.EventHandler(this.textBoxUser_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(67, 153);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(41, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "账号：";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(67, 126);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 12);
			this.label3.TabIndex = 3;
			this.label3.Text = "主机：";
			// 
			// contextMenuHistory
			// 
			this.contextMenuHistory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.没有历史ToolStripMenuItem});
			this.contextMenuHistory.Name = "contextMenuHistory";
			this.contextMenuHistory.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.contextMenuHistory.ShowImageMargin = false;
			this.contextMenuHistory.Size = new System.Drawing.Size(118, 26);
			this.contextMenuHistory.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuHistory_Opening);
			// 
			// 没有历史ToolStripMenuItem
			// 
			this.没有历史ToolStripMenuItem.Name = "没有历史ToolStripMenuItem";
			this.没有历史ToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
			this.没有历史ToolStripMenuItem.Text = "<没有历史>";
			// 
			// FormConnect
			// 
			this.AcceptButton = this.iOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.iCancel;
			this.ClientSize = new System.Drawing.Size(373, 360);
			this.ControlBox = false;
			this.Controls.Add(this.panelBorder);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormConnect";
			this.Opacity = 0.9D;
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "连接数据库";
			this.panelBorder.ResumeLayout(false);
			this.panelBorder.PerformLayout();
			this.contextMenuHistory.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
