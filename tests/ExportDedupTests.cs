using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Security;
using Customerinfo.operateHelp;
using Customerinfo.SearchMng;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Customerinfo.Tests
{
    /// <summary>
    /// Export (frmExportData) and deduplicate (frmDeduplicateInfo), opened as the search centre opens them, with the shipped
    /// product config and the settings files beside the program (those the tests change are put back afterwards).
    /// </summary>
    public class ExportDedupTests : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "exportdedup_" + Guid.NewGuid().ToString("N"));
        private readonly Dictionary<string, string> saved = new Dictionary<string, string>();

        public ExportDedupTests()
        {
            Directory.CreateDirectory(dir);
            ConfigUtil.LoadConfig(CryptoUtil.DecryptString(34826));
            // export fields 1 (ComName) and 3 (Phone) ticked
            Put("data/BehaviorsREST.xml", "<behaviorsConfig><exportData><columns><chk1>True</chk1><chk2>False</chk2><chk3>True</chk3><chk4>False</chk4>"
                + "<chk5>False</chk5><chk6>False</chk6><chk7>False</chk7><chk8>False</chk8></columns>"
                + "<exportSetting><exportFormat>0</exportFormat><showHeader>True</showHeader></exportSetting></exportData></behaviorsConfig>");
            Put("InstData.xml", null);
            Put("AppConfig.xml", null);
        }

        /// <summary>Keeps a file beside the program to put it back afterwards, and writes <paramref name="text"/> into it if given.</summary>
        private void Put(string name, string text)
        {
            string path = Path.Combine(Application.StartupPath, name);
            saved[path] = File.Exists(path) ? File.ReadAllText(path) : null;
            if (text != null)
                File.WriteAllText(path, text);
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, string> file in saved)
            {
                if (file.Value != null)
                    File.WriteAllText(file.Key, file.Value);
                else
                    File.Delete(file.Key);
            }
            ConfigUtil.m_dataBaseName = "data.db";
            Directory.Delete(dir, true);
        }

        private static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        private static object Call(object o, string name, params object[] args)
        {
            try
            {
                return o.GetType().GetMethod(name, Any).Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        private static void Click(TextPicButton button)
        {
            Call(button, "TextPicButton_Click", button, EventArgs.Empty);
        }

        /// <summary>The grid's page as SearchCenter hands it over (cust_no blank: no customer row to flag).</summary>
        private static DataSet GridPage(int rows)
        {
            DataTable table = new DataTable();
            foreach (string column in new[] { "ComName", "LinkMan", "Phone", "cust_no" })
                table.Columns.Add(column);
            for (int i = 0; i < rows; i++)
                table.Rows.Add("公司" + i, "张" + i, "0571-" + i, "");
            DataSet page = new DataSet();
            page.Tables.Add(table);
            return page;
        }

        /// <summary>SearchCenter.ExportFirstGridRows's fields, then the Excel page's path and its export button.</summary>
        private frmExportData ExportToExcel(DataSet page, string file)
        {
            frmExportData frm = new frmExportData();
            frm.dsRegisteredcapital = page;
            frm.m_ExPortWhere = "";
            frm.m_selectRowIds = "";
            frm.m_ExportTotal = page.Tables[0].Rows.Count;
            frm.m_exportName = "建材";
            frm.Show();
            Get<TextBox>(frm, "ExportPathTextBox").Text = dir + "\\" + file;
            Click(Get<TextPicButton>(frm, "textPicButton3"));
            Assert.True(UiHost.PumpUntil(() => !Get<Thread>(frm, "ExportThread").IsAlive, 120), "the export did not end");
            Application.DoEvents();
            return frm;
        }

        private static ISheet Sheet(string path)
        {
            using (FileStream stream = File.OpenRead(path))
                return new HSSFWorkbook(stream).GetSheetAt(0);
        }

        [Fact]
        public void ExportWritesTheTickedFieldsOfThePageToAnXls()
        {
            // a larger earlier file of that name is replaced, not written over in part
            File.WriteAllBytes(Path.Combine(dir, "out.xls"), new byte[1 << 20]);
            UiHost.Run(() =>
            {
                frmExportData frm = ExportToExcel(GridPage(3), "out.xls");
                Assert.True(frm.m_IsSuccess);
                Assert.True(new FileInfo(Path.Combine(dir, "out.xls")).Length < 1 << 20);
                Assert.Equal(2, frm.m_selectMethod);
                ISheet sheet = Sheet(Path.Combine(dir, "out.xls"));
                Assert.Equal(new[] { "公司名称", "电话" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
                Assert.Equal(3, sheet.LastRowNum);
                Assert.Equal(new[] { "公司2", "0571-2" }, sheet.GetRow(3).Cells.Select(c => c.StringCellValue));
                Assert.Equal("ComName", frm.dsRegisteredcapital.Tables[0].Columns[0].ColumnName);
                Assert.Equal(dir, PublicData.ExportPath);
                frm.Dispose();
            });
        }

        [Fact]
        public void ExportSplitsAt60000RowsIntoNumberedFilesEachWithItsHeader()
        {
            UiHost.Run(() =>
            {
                frmExportData frm = ExportToExcel(GridPage(60001), "big.xls");
                Assert.True(frm.m_IsSuccess);
                ISheet first = Sheet(Path.Combine(dir, "big.xls"));
                ISheet second = Sheet(Path.Combine(dir, "big_2.xls"));
                Assert.Equal(60000, first.LastRowNum);
                Assert.Equal("公司59999", first.GetRow(60000).GetCell(0).StringCellValue);
                Assert.Equal("公司名称", second.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal(1, second.LastRowNum);
                Assert.Equal("公司60000", second.GetRow(1).GetCell(0).StringCellValue);
                frm.Dispose();
            });
        }

        [Fact]
        public void ExportBoxesShowTheShippedTexts()
        {
            string existing = Path.Combine(dir, "old.xls");
            File.WriteAllText(existing, "");
            List<string> shown = new List<string>();
            UiHost.Run(() =>
            {
                frmExportData frm = new frmExportData();
                frm.Show();
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (box == null)
                        return;
                    shown.Add(box.Text + ":" + Get<string>(box, "msgbox_text"));
                    box.DialogResult = DialogResult.Cancel;
                };
                answer.Start();
                foreach (string path in new[] { "", existing })
                {
                    Get<TextBox>(frm, "PathTextBox").Text = path;
                    Click(Get<TextPicButton>(frm, "textPicButton9"));
                }
                answer.Stop();
                frm.Dispose();
            });
            Assert.Equal(new[] { "提示:请先选择导出文件的保存路径！", "提示:导出文件已存在，是否删除原文件？" }, shown);
            Assert.True(File.Exists(existing));
        }

        /// <summary>
        /// Runs a step of the search centre that starts a load of its result grid, and pumps until that load has put its
        /// result set into the grid (a new set in leftData, bound to the grid).
        /// </summary>
        private static void LoadsTheGrid(SearchCenter center, Action step)
        {
            DataSet before = Get<DataSet>(center, "leftData");
            DataGridView grid = Get<DataGridView>(center, "leftGrid");
            step();
            Assert.True(UiHost.PumpUntil(() =>
            {
                DataSet rows = Get<DataSet>(center, "leftData");
                return rows != before && rows.Tables.Count == 1 && grid.DataSource == rows.Tables[0];
            }), "the load did not end");
        }

        [Fact]
        public void ExportButtonOfTheSearchCentreWritesTheTasksRowsToAFileNamedAfterItAndMarksThem()
        {
            ConfigUtil.m_dataBaseName = Path.GetFileName(dir) + ".db";
            Put(ConfigUtil.m_dataBaseName, null);
            File.Copy(Path.Combine(Application.StartupPath, "data.db"), Path.Combine(Application.StartupPath, ConfigUtil.m_dataBaseName));
            // BusinessUtil keeps the data file of its first use (static): point it at this one.
            typeof(BusinessUtil).GetField("mydbOp", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new dbOperate());
            dbOperate db = new dbOperate();
            db.ExecuteSql("insert into whlbk(id,parentId,TaskName,WebsiteName,IsFinish) values(4,0,'五金','',1),(5,4,'五金','siteA',1)");
            db.ExecuteSql("insert into MT_CUSTOMER(cust_no,IS_EXPORT) values(9,1)");
            for (int i = 1; i <= 4; i++)
            {
                db.ExecuteSql("insert into t_wzzs_khzl(id,ComName,Phone) values(@p0,@p1,@p2)", i, "公司" + i, "0571-" + i);
                db.ExecuteSql("insert into MT_CUSTOMER(cust_no,IS_EXPORT) values(@p0,1)", i);
            }
            // stand-ins for the lost SQL templates (the task's where-clause is hidden text, so they leave it out)
            string count = ConfigUtil.m_quertCountStrSum, page = ConfigUtil.m_queryStr, all = ConfigUtil.m_queryNotPageStr;
            ConfigUtil.m_quertCountStrSum = "select count(*) from t_wzzs_khzl";
            ConfigUtil.m_queryStr = "select * from t_wzzs_khzl limit {0}";
            ConfigUtil.m_queryNotPageStr = "select *, id as cust_no from t_wzzs_khzl";
            PublicData.DataNum = 10;
            PublicData.Searching = 0;
            string name = null;
            int handed = 0;
            try
            {
                UiHost.Run(() =>
                {
                    Form host = new Form();
                    SearchCenter center = new SearchCenter();
                    host.Controls.Add(center);
                    host.Show();
                    Application.DoEvents();
                    // the user clicks the finished task, shows it by category (the whole result set) and exports
                    UTaskNode task = (UTaskNode)center.uTaskListFinish.Nodes[0];
                    center.uTaskListFinish.m_FocusTask = task;
                    LoadsTheGrid(center, () => Call(center, "OnFinishTaskClick", task, EventArgs.Empty, 0, task));
                    LoadsTheGrid(center, () => Get<ComboBox>(center, "CategoryComboBox").SelectedIndex = 1);
                    Assert.NotNull(Get<DataSet>(center, "RegisteredCapitalData"));
                    DataGridView grid = Get<DataGridView>(center, "leftGrid");
                    grid.ClearSelection();
                    grid.Rows[0].Selected = true;
                    System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
                    answer.Tick += (s, e) =>
                    {
                        frmExportData frm = Application.OpenForms.OfType<frmExportData>().FirstOrDefault(f => f.Visible);
                        if (frm == null)
                            return;
                        Thread export = Get<Thread>(frm, "ExportThread");
                        if (export == null)
                        {
                            name = frm.m_exportName;
                            handed = frm.dsRegisteredcapital.Tables[0].Rows.Count;
                            Get<TextBox>(frm, "ExportPathTextBox").Text = dir + "\\" + name + ".xls";
                            Click(Get<TextPicButton>(frm, "textPicButton3"));
                        }
                        else if (!export.IsAlive)
                        {
                            answer.Stop();
                            frm.Close();
                        }
                    };
                    answer.Start();
                    Call(Get<object>(center, "exRecordButton1"), "OnClick", EventArgs.Empty);
                    // back to all rows: the centre's loads end before the window closes
                    LoadsTheGrid(center, () => Get<ComboBox>(center, "CategoryComboBox").SelectedIndex = 0);
                    host.Close();
                });
            }
            finally
            {
                ConfigUtil.m_quertCountStrSum = count;
                ConfigUtil.m_queryStr = page;
                ConfigUtil.m_queryNotPageStr = all;
            }
            Assert.Equal("五金", name);
            Assert.Equal(4, handed);
            ISheet sheet = Sheet(Path.Combine(dir, "五金.xls"));
            Assert.Equal(4, sheet.LastRowNum);
            Assert.Equal(new[] { "公司4", "0571-4" }, sheet.GetRow(4).Cells.Select(c => c.StringCellValue));
            // the dialog's marking of the exported customer numbers reaches MT_CUSTOMER
            DataTable marks = db.ExecuteQuery("select cust_no, IS_EXPORT from MT_CUSTOMER order by cust_no");
            Assert.Equal(new long[] { 0, 0, 0, 0, 1 }, marks.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["IS_EXPORT"])));
        }

        [Fact]
        public void DeduplicateFromTheSearchCentreListsTheTasksAndStopsAtTheHiddenCountQuery()
        {
            ConfigUtil.m_dataBaseName = "dedup-test.db";
            Put("dedup-test.db", null);
            File.Copy(Path.Combine(Application.StartupPath, "data.db"), Path.Combine(Application.StartupPath, "dedup-test.db"), true);
            string insert = "insert into whlbk(id,parentId,TaskName,WebsiteName,IsFinish,CreateDateTime) values(@p0,@p1,@p2,@p3,1,'2024-05-06 10:00')";
            new dbOperate().ExecuteSql(insert, 4, 0, "五金", "");
            new dbOperate().ExecuteSql(insert, 5, 4, "五金", "siteA");
            int tasks = -1, deleted = -1;
            bool failedPanel = false;
            UiHost.Run(() =>
            {
                Form host = new Form();
                SearchCenter center = new SearchCenter();
                host.Controls.Add(center);
                host.Show();
                Application.DoEvents();
                // the modal dialog: tick the task, start "deduplicate the ticked tasks", close it once the worker has ended
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    frmDeduplicateInfo frm = Application.OpenForms.OfType<frmDeduplicateInfo>().FirstOrDefault(f => f.Visible);
                    if (frm == null)
                        return;
                    UTaskList list = Get<UTaskList>(frm, "taskList");
                    Thread worker = Get<Thread>(frm, "WorkerThread");
                    if (worker == null)
                    {
                        tasks = list.Nodes.Count;
                        ((UTaskNode)list.Nodes[0]).SetCheckStatus(true);
                        Click(Get<TextPicButton>(frm, "startButton"));
                    }
                    else if (!worker.IsAlive)
                    {
                        answer.Stop();
                        Application.DoEvents();
                        deleted = frm.m_delTotal;
                        failedPanel = Get<Panel>(frm, "deletePanel").Visible;
                        frm.Close();
                    }
                };
                answer.Start();
                Call(Get<object>(center, "recordQCBtn1"), "OnClick", EventArgs.Empty);
                host.Close();
            });
            Assert.Equal(1, tasks);
            Assert.Equal(0, deleted);
            Assert.True(failedPanel);
        }

        [Fact]
        public void DeduplicateMergesALaterDuplicateIntoTheEmptyCellsOfTheFirst()
        {
            UiHost.Run(() =>
            {
                frmDeduplicateInfo frm = new frmDeduplicateInfo();
                frm.Show();
                DataTable table = new DataTable();
                foreach (string column in new[] { CryptoUtil.DecryptString(6020), "ComName", "Phone", "Address" })
                    table.Columns.Add(column);
                table.Rows.Add("1", "甲公司 ", "0571-1", "");
                table.Rows.Add("2", "甲公司 ", "0571-2", "西湖路");
                // the merged cell is written back by a hidden UPDATE, which the data file refuses
                Assert.ThrowsAny<Exception>(() => Call(frm, "BuildDuplicateCondition", "ComName", table, 2));
                Assert.Equal("0571-1", table.Rows[0]["Phone"]);
                Assert.Equal("西湖路", table.Rows[0]["Address"]);
                frm.Dispose();
            });
        }
    }
}
