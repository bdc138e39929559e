using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using City.SqlServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace City.CaseManager.Tests
{
    /// <summary>
    /// 测试用数据库: 进程内启动 SQL Server 替身, 每个测试一个新数据库
    /// </summary>
    public static class TestDb
    {
        static Server _server;
        static int _port;
        static int _count;

        static string Root
        {
            get
            {
                string dir = Path.GetDirectoryName(typeof(TestDb).Assembly.Location);
                // Climbs from the test assembly folder to the first ancestor holding the script.
                // If none holds it, GetDirectoryName yields null and Path.Combine throws.
                while (!File.Exists(Path.Combine(dir, "stubs/SqlServer/workflow.sql")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        public static string ConnectionString(string database)
        {
            // The server starts once per process, in a fresh temp data folder. Connections use the
            // port Start returns, not the argument.
            if (_server == null)
            {
                string data = Path.Combine(Path.GetTempPath(), "casemanager-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(data);
                _server = new Server(data, "sa", "sa");
                _port = _server.Start(0);
            }
            // With pooling off, closing a connection really closes it instead of keeping it for
            // reuse.
            return new SqlConnectionStringBuilder
            {
                DataSource = "127.0.0.1," + _port,
                UserID = "sa",
                Password = "sa",
                InitialCatalog = database,
                Pooling = false,
            }.ToString();
        }

        /// <summary>
        /// 以演示脚本新建数据库, 将 Access 连接到它, 并按需修复系统数据表
        /// </summary>
        public static string NewDatabase(bool fixTables = true)
        {
            string name = "test" + (++_count);
            // Called for its side effect, so the server is running before RunScript needs it.
            ConnectionString(name);
            _server.RunScript(name, Path.Combine(Root, "stubs/SqlServer/workflow.sql"));
            Access.ConnectionString = ConnectionString(name);
            if (fixTables)
            {
                string message;
                Assert.True(Initialization.FixTables(out message), message);
            }
            return name;
        }

        public static object Scalar(string sql)
        {
            using (SqlCommand cmd = Access.Connection.CreateCommand())
            {
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }

        public static DataTable Rows(string sql)
        {
            DataTable table = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, Access.Connection))
                adapter.Fill(table);
            return table;
        }

        public static void Execute(string sql)
        {
            using (SqlCommand cmd = Access.Connection.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// 界面操作: 以反射调用窗体的私有成员, 应答弹出的模态窗口
    /// </summary>
    public static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            for (Type t = type; t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(All | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == method && m.GetParameters().Length == args.Length)
                    {
                        // The invoked method's own exception is rethrown, so tests see it rather
                        // than the reflection wrapper.
                        try { return m.Invoke(target is Type ? null : target, args); }
                        catch (TargetInvocationException ex) { throw ex.InnerException; }
                    }
                }
            }
            throw new MissingMethodException(type.Name, method);
        }

        public static T Get<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                // DeclaredOnly is applied per level, because a base type's private fields are not
                // returned from the derived type.
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// 消息框显示的文字
        /// </summary>
        public static string MessageText(Form box)
        {
            return Get<string>(box, "msgbox_text");
        }

        /// <summary>
        /// 调用 open (其中会弹出模态窗口或消息框), 每个弹出的窗口依次交给 handlers 处理;
        /// 处理者设置控件后返回要关闭窗口所用的按钮结果
        /// </summary>
        public static void Modal(Action open, params Func<Form, DialogResult>[] handlers)
        {
            int next = 0;
            List<Form> handled = new List<Form>();
            // A Windows Forms timer ticks on the UI thread. The modal loop inside open keeps
            // pumping messages, so handlers run while open is blocked.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form active = Form.ActiveForm;
                // An unhandled visible modal form wins over ActiveForm, which need not be the
                // dialog. FormGo is never answered.
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal && f.Visible && f.Tag as string != "handled" && !(f is FormGo)) { active = f; break; }
                }
                if (active == null || active is FormGo || !active.Modal || active.Tag as string == "handled" || next >= handlers.Length) return;
                // The tag stops a dialog that is still closing from reaching the next handler on a
                // later tick.
                active.Tag = "handled";
                handled.Add(active);
                Func<Form, DialogResult> handle = handlers[next++];
                active.DialogResult = handle(active);
            };
            timer.Start();
            try { open(); }
            finally
            {
                timer.Stop();
                timer.Dispose();
                // 程序未释放的对话框在 Mono 退出时的终结器中会因其所有者已释放而崩溃
                handled.ForEach(f => f.Dispose());
            }
            // Every handler must have been used, so fewer dialogs than handlers fails here. This
            // is skipped when open throws.
            Assert.Equal(handlers.Length, next);
        }
    }
}
