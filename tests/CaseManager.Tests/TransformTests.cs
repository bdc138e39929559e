/*
 * Tests the coordinate transform on data in the test database, both through FormTransform and by
 * calling Transfrom.Execute directly. Each test sets CoordTrans.Config to the same four-parameter
 * transform so the expected numbers agree. A value that cannot be parsed is reported and left as
 * it was, while the other rows of the same table are still converted. The form's dry run writes
 * nothing and only reports counts and problems.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace City.CaseManager.Tests
{
    public class TransformTests
    {
        [Fact]
        public void DryRunKeepsTheDataRealRunConvertsAndBadValuesAreLogged()
        {
            TestDb.NewDatabase();
            // CIV_PATROL_KEYPOINT gets no field configuration, yet the form lists it; 巡查工单 is
            // listed through its 坐标控件 field. Row 2 holds malformed JSON.
            TestDb.Execute("create table CIV_PATROL_KEYPOINT (ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, Geometry varchar(500) NULL)");
            TestDb.Execute("insert into CIV_PATROL_KEYPOINT (Geometry) values ('{\"x\":20,\"y\":10}')");
            TestDb.Execute("insert into CIV_PATROL_KEYPOINT (Geometry) values ('{x:')");
            TestDb.Execute("create table 巡查工单 (ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, 位置 varchar(100) NULL)");
            TestDb.Execute("insert into 巡查工单 (位置) values ('20,10')");
            TestDb.Execute("insert into 工单表字段配置表 (表名, 字段名, 别名, 形态, 显示顺序) values ('巡查工单', '位置', '位置', '坐标控件', 1)");
            // 高斯平面四参数: 旋转 90°, 尺度 +1000 ppm; 北向 10、东向 20 → 北向 100 - 20.02, 东向 200 + 10.01
            CoordTrans.Config = new CoordTransConfig { transParam = new TransParamFour { DX = 100, DY = 200, R = 324000, M = 1000 } };

            using (FormTransform form = new FormTransform())
            {
                form.Show();
                ListViewItem[] items = Ui.Get<ListView>(form, "listViewFields").Items.Cast<ListViewItem>().ToArray();
                // Subitem 2 holds the row count, here 2.
                Assert.Equal("2", items.Single(li => li.Text == "CIV_PATROL_KEYPOINT").SubItems[2].Text);
                ListViewItem configured = items.Single(li => li.Text == "巡查工单");
                Assert.Equal(new[] { "位置", "1" }, new[] { configured.SubItems[1].Text, configured.SubItems[2].Text });
                Assert.True(items.All(li => li.Checked));

                string shown = null;
                // view concatenates the text of every control on the report window so the messages
                // can be searched.
                Func<Form, DialogResult> view = f => { shown = string.Concat(f.Controls.Cast<Control>().Select(c => c.Text)); return DialogResult.OK; };
                // The first callback answers the confirmation with Yes, and the second captures
                // the report.
                Ui.Modal(() => Ui.Call(form, "iTestMode_LinkClicked", form, null), box => DialogResult.Yes, view);
                // The dry run leaves both stored values untouched, although its report already
                // counts one success per table.
                Assert.Equal("20,10", TestDb.Scalar("select 位置 from 巡查工单"));
                Assert.Equal("{\"x\":20,\"y\":10}", TestDb.Scalar("select Geometry from CIV_PATROL_KEYPOINT where ID = 1"));
                Assert.Contains("模拟运行过程中发生以下问题", shown);
                Assert.Contains("CIV_PATROL_KEYPOINT,ID=2,Geometry={x:", shown);
                Assert.Contains("CIV_PATROL_KEYPOINT: 总计 2，成功转换 1", shown);
                Assert.Contains("巡查工单: 总计 1，成功转换 1", shown);

                Ui.Modal(() => Ui.Call(form, "iOK_Click", form, EventArgs.Empty), box => DialogResult.Yes, view);
                // The stored pair reads east,north. With north 10 and east 20, the east value 200
                // + 10.01 gives 210.01 and the north value 100 - 20.02 gives 79.98.
                Assert.Equal("210.01,79.98", TestDb.Scalar("select 位置 from 巡查工单"));
                Assert.Equal("{\"x\":210.01,\"y\":79.98}", TestDb.Scalar("select Geometry from CIV_PATROL_KEYPOINT where ID = 1"));
                Assert.Equal("{x:", TestDb.Scalar("select Geometry from CIV_PATROL_KEYPOINT where ID = 2"));
                Assert.Contains("转换过程中发生以下问题", shown);

                string folder = Ui.Get<string>(form, "_logFolder");
                string[] errs = Directory.GetFiles(folder, "ERR-*.log");
                // Both error log files name the bad Geometry row.
                Assert.Equal(2, errs.Length);
                Assert.All(errs, f => Assert.Contains("Geometry={x:", File.ReadAllText(f)));
                // Cleanup deletes the directory two levels above the log folder.
                Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(folder)), true);
            }
        }

        [Fact]
        public void RowsWithOneFieldSetAreCountedKeptNullAndABadXyRowSpoilsNotTheNext()
        {
            TestDb.NewDatabase();
            TestDb.Execute("create table PATROL_PLANPATH (ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, PATHRANGE varchar(500) NULL, PATHPOLY varchar(500) NULL)");
            TestDb.Execute("insert into PATROL_PLANPATH (PATHRANGE) values ('{\"x\":20,\"y\":10}')");
            TestDb.Execute("create table 坐标表 (ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, X float NULL, Y float NULL)");
            TestDb.Execute("insert into 坐标表 (X, Y) values (20, NULL)");
            TestDb.Execute("insert into 坐标表 (X, Y) values (20, 10)");
            CoordTrans.Config = new CoordTransConfig { transParam = new TransParamFour { DX = 100, DY = 200, R = 324000, M = 1000 } };
            // TestMode is static, so it is set explicitly to make Execute write its results back.
            Transfrom.TestMode = false;

            List<int> progress = new List<int>();
            StringWriter err = new StringWriter();
            // geometry* converts each listed field on its own, which leaves the empty PATHPOLY
            // NULL. xyPair reads X and Y as one point from two columns.
            Assert.True(Transfrom.Execute(new List<TransTask> {
                new TransTask("巡检", "PATROL_PLANPATH", "PATHRANGE, PATHPOLY", "geometry*", ""),
                new TransTask("坐标", "坐标表", "X, Y", "xyPair", "") }, s => { }, progress.Add, err, new StringWriter()));

            // Progress is in thousandths over all three rows of both tasks: 1 of 3 gives 333, 2 of
            // 3 gives 666, and 3 of 3 gives 1000.
            Assert.Equal(new[] { 333, 666, 1000 }, progress);
            Assert.Equal("{\"x\":210.01,\"y\":79.98}", TestDb.Scalar("select PATHRANGE from PATROL_PLANPATH"));
            Assert.Equal(DBNull.Value, TestDb.Scalar("select PATHPOLY from PATROL_PLANPATH"));
            // Row 1 has a NULL Y, so it is reported and left as it was, and row 2 is still
            // converted.
            Assert.Contains("坐标表,ID=1: (X, Y) 两个字段值其中一个为空", err.ToString());
            Assert.Equal(20.0, Convert.ToDouble(TestDb.Scalar("select X from 坐标表 where ID = 1")));
            // The float columns are compared to six decimal places.
            Assert.Equal(210.01, Convert.ToDouble(TestDb.Scalar("select X from 坐标表 where ID = 2")), 6);
            Assert.Equal(79.98, Convert.ToDouble(TestDb.Scalar("select Y from 坐标表 where ID = 2")), 6);
        }
    }
}
