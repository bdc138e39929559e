/*
 * Tests the login dialog, the remembered credentials and the table check and repair against a
 * fresh test database. The login tests enter the host and port from the test connection string,
 * list the server's databases and connect, then confirm that the shared connection and the
 * registry settings follow the choice. The last test runs CheckTables before and after
 * Program.CheckTables and Initialization.FixTables, and expects an empty report once repairs are
 * done.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace City.CaseManager.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoginListsTheDatabasesWithFlowsAndConnects()
        {
            string db = TestDb.NewDatabase(false);
            // A second database without the flow tables is created so that the test can show it is
            // left out of the list.
            TestDb.Execute("create database [noflows]");
            string port = TestDb.ConnectionString(db).Split(',')[1].Split(';')[0];
            using (FormConnect form = new FormConnect(true))
            {
                Ui.Get<TextBox>(form, "textBoxHost").Text = "127.0.0.1," + port;
                Ui.Get<TextBox>(form, "textBoxUser").Text = "sa";
                Ui.Get<TextBox>(form, "textBoxPassword").Text = "sa";
                // The connect handler gets a single left-click MouseEventArgs and fills the
                // database combo box.
                Ui.Call(form, "iConnect_Click", form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                ComboBox databases = Ui.Get<ComboBox>(form, "comboBoxDatabase");
                Assert.Contains(db, databases.Items.Cast<object>());
                Assert.DoesNotContain("noflows", databases.Items.Cast<object>());

                databases.SelectedItem = db;
                Ui.Call(form, "iOK_Click", form, System.EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // After OK, the shared connection points at the chosen database and the catalog is
            // saved under AppRegistry.Root.
            Assert.Equal(db, Access.Connection.Database);
            Assert.Equal(db, AppRegistry.Root.GetValue("InitialCatalog"));

            // 记住的密码加密存放, 下次登录时还原
            Assert.IsType<byte[]>(AppRegistry.Root.GetValue("Password"));
            // The first history entry also keeps its password as a byte array.
            using (Microsoft.Win32.RegistryKey history = AppRegistry.Root.OpenSubKey("History\\0"))
                Assert.IsType<byte[]>(history.GetValue("Password"));
            // A new dialog puts "sa" back in the password box, and LoadHistory returns the plain
            // text in its first entry.
            using (FormConnect form = new FormConnect(true))
            {
                Assert.Equal("sa", Ui.Get<TextBox>(form, "textBoxPassword").Text);
                Assert.Equal("sa", ((System.Collections.Generic.List<ConnectionContent>)Ui.Call(form, "LoadHistory"))[0].Password);
            }
        }

        [Fact]
        public void LoginWithAWrongPasswordShowsTheServerMessage()
        {
            string db = TestDb.NewDatabase(false);
            string port = TestDb.ConnectionString(db).Split(',')[1].Split(';')[0];
            using (FormConnect form = new FormConnect(true))
            {
                Ui.Get<TextBox>(form, "textBoxHost").Text = "127.0.0.1," + port;
                Ui.Get<TextBox>(form, "textBoxUser").Text = "sa";
                Ui.Get<TextBox>(form, "textBoxPassword").Text = "wrong";
                string shown = null;
                // A wrong password brings up the server's error text in a message box, and the
                // database combo box stays disabled.
                Ui.Modal(() => Ui.Call(form, "iOK_Click", form, System.EventArgs.Empty),
                    box => { shown = Ui.MessageText(box); return DialogResult.OK; });
                Assert.Contains("Login failed for user 'sa'", shown);
                Assert.False(Ui.Get<ComboBox>(form, "comboBoxDatabase").Enabled);
            }
        }

        [Fact]
        public void TableCheckReportsAndRepairRepairs()
        {
            TestDb.NewDatabase(false);
            string message;
            Initialization.CheckTables(out message);
            Assert.Contains("创建 [工单表配置表]", message);

            // Program.CheckTables is called with a null argument and its confirmation is answered
            // Yes, after which the next check reports nothing.
            Ui.Modal(() => Ui.Call(typeof(FormMain).Assembly.GetType("City.CaseManager.Program"), "CheckTables", (object)null), box => DialogResult.Yes);
            Initialization.CheckTables(out message);
            Assert.Equal("", message);

            // 缺少的字段补充, 过短的字段加长
            TestDb.Execute("alter table [工单表配置表] alter column 别名 varchar(10)");
            TestDb.Execute("create table [工单事件配置表2] ([ID] bigint IDENTITY(1,1) NOT NULL, CONSTRAINT [PK_X] PRIMARY KEY CLUSTERED ([ID] ASC))");
            TestDb.Execute("insert into 工单事件配置表 (事件名称, 事件主表) values ('x', '工单事件配置表2')");
            Initialization.CheckTables(out message);
            Assert.Contains("别名 (10->50)", message);
            Assert.Contains("补充字段: 事件编号", message);
            Assert.True(Initialization.FixTables(out message), message);
            Initialization.CheckTables(out message);
            Assert.Equal("", message);
        }
    }
}
