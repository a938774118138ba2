using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Security;
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;
using Customerinfo.SearchMng;
using Xunit;

namespace Customerinfo.Tests
{
    /// <summary>
    /// The search centre (jobs 17-20) as the main window creates it, on a copy of the shipped data file holding
    /// one searching task (id 1: sites 2, 3) and one finished task (id 4: site 5).
    /// </summary>
    public class SearchCenterTests
    {
        private static object Get(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        private static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        private static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }

        private static string T(int id)
        {
            return CryptoUtil.DecryptString(id);
        }

        private static void UseDataFile()
        {
            ConfigUtil.m_dataBaseName = "search-test.db";
            File.Copy(Path.Combine(Application.StartupPath, "data.db"), Path.Combine(Application.StartupPath, "search-test.db"), true);
            // BusinessUtil keeps the data file of its first use (static): point it at this one.
            typeof(BusinessUtil).GetField("mydbOp", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new dbOperate());
            dbOperate db = new dbOperate();
            string insert = "insert into whlbk(id,parentId,TaskName,WebsiteName,IsFinish,CreateDateTime,ymnr,jsjg) values(@p0,@p1,@p2,@p3,@p4,'2024-05-06 10:00',@p5,@p6)";
            db.ExecuteSql(insert, 1, 0, "建材", "", 0, 0, 7);
            db.ExecuteSql(insert, 2, 1, "建材", "siteA", 0, 3, 0);
            db.ExecuteSql(insert, 3, 1, "建材", "siteB", 0, 4, 0);
            db.ExecuteSql(insert, 4, 0, "五金", "", 1, 0, 2);
            db.ExecuteSql(insert, 5, 4, "五金", "siteA", 1, 2, 0);
            ConfigUtil.m_AllFiledData = new List<filedData> { new filedData { Name = "ComName", Alias = "公司名称", DgvShow = "1", Width = 100, ShowQuery = "必填" } };
            ConfigUtil.m_queryShow = "ComName";
            PublicData.DataNum = 10;
            PublicData.Searching = 0;
        }

        private static SearchCenter OpenCenter()
        {
            Form host = new Form();
            SearchCenter center = new SearchCenter();
            center.Dock = DockStyle.Fill;
            host.Controls.Add(center);
            host.Size = new System.Drawing.Size(900, 560);
            host.Show();
            Application.DoEvents();
            return center;
        }

        /// <summary>Answers the modal windows that open while <paramref name="body"/> runs.</summary>
        private static void Answering(Func<Form, bool> answer, Action body)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Modal && answer(form))
                        return;
                }
            };
            timer.Start();
            body();
            timer.Stop();
        }

        /// <summary>The wait overlay and its box are hidden: a background query has ended.</summary>
        private static bool QueryEnded(SearchCenter center)
        {
            return !((Control)Get(center, "OperationPanel")).Visible && !((Control)Get(center, "FilterPanel")).Visible;
        }

        private static bool ClickOk(Form form)
        {
            Button ok = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
            if (ok == null)
                return false;
            ok.PerformClick();
            return true;
        }

        [Fact]
        public void TaskListsShowTheSearchingAndFinishedTasksOfTheDataFile()
        {
            UseDataFile();
            UiHost.Run(() =>
            {
                SearchCenter center = OpenCenter();
                UTaskList searching = (UTaskList)Get(center, "taskList");
                Assert.Single(searching.Nodes);
                Assert.Equal(new[] { 1, 2, 3 }, ((UTaskNode)searching.Nodes[0]).m_TaskList.Select(t => t.ID));
                Assert.Equal(7, ((UTaskNode)searching.Nodes[0]).m_TaskList[0].FinishCount);
                Assert.Equal(new[] { 4, 5 }, ((UTaskNode)center.uTaskListFinish.Nodes[0]).m_TaskList.Select(t => t.ID));

                // one crawl record per searching site
                List<ListRecord> records = (List<ListRecord>)Get(center, "listRecordList");
                Assert.Equal(new[] { 2, 3 }, records.Select(r => r.ID));
                Assert.Equal(new[] { "siteA", "siteB" }, records.Select(r => r.SubTask.XMLName));
                Assert.All(records, r => Assert.Equal(1, r.SubTask.RootID));
                center.FindForm().Close();
            });
        }

        [Fact]
        public void StartQueuesTheSelectedTaskSitesAndStopEndsThem()
        {
            UseDataFile();
            UiHost.Run(() =>
            {
                SearchCenter center = OpenCenter();
                PublicData.RuningTaskNum = 5;
                PublicData.Elrenix_ServerXMLURL = "http://127.0.0.1:9/";
                UTaskNode task = (UTaskNode)((UTaskList)Get(center, "taskList")).Nodes[0];
                task.SetSelectTask();
                task.CreateSubTask(1);

                Call(center, "RunSearch2");
                List<ListRecord> records = (List<ListRecord>)Get(center, "listRecordList");
                Assert.All(records, r => Assert.Equal(T(31100), r.oThreadStatus));
                Assert.Equal(2, task.GetTaskStatus());
                Assert.All(task.Nodes.Cast<USubTaskNode>(), s => Assert.Equal(2, s.GetTaskStatus()));
                // the crawl thread then stops at the rule file of the site (hidden path, vendor server)
                Assert.True(UiHost.PumpUntil(() => !(bool)Get(center, "hasPendingSearch")));

                Call(center, "ProcessSelectedTasks");
                Assert.Equal(0, task.GetTaskStatus());
                Assert.All(task.Nodes.Cast<USubTaskNode>(), s => Assert.Equal(0, s.GetTaskStatus()));
                Assert.All(records, r => Assert.NotEqual(T(31100), r.oThreadStatus));
                Assert.Equal(0, PublicData.Searching);
                center.FindForm().Close();
            });
        }

        [Fact]
        public void SelectingAFinishedTaskQueriesItsRecordsAndRowsCanBeSelected()
        {
            UseDataFile();
            UiHost.Run(() =>
            {
                SearchCenter center = OpenCenter();
                UTaskNode task = (UTaskNode)center.uTaskListFinish.Nodes[0];
                Call(center, "OnFinishTaskClick", task, EventArgs.Empty, 0, task);
                Assert.True(((TabPageButton)Get(center, "pageTabButton")).Selected);
                Assert.True(((Panel)Get(center, "HeaderPanel")).Visible);
                Assert.Equal(new[] { 4, 1 }, (int[])Get(center, "FirstGridFlags"));
                // the query rests on the lost SQL templates: the wait overlay goes away again
                Assert.True(UiHost.PumpUntil(() => QueryEnded(center)));

                DataGridView grid = (DataGridView)Get(center, "leftGrid");
                DataSet rows = new DataSet();
                rows.Tables.Add("t").Columns.Add("ComName");
                foreach (string name in new[] { "甲", "乙", "丙" })
                    rows.Tables[0].Rows.Add(name);
                Set(center, "leftData", rows);
                Call(center, "FillGridPage", grid, rows, 1);
                Call(center, "OnSelectAllClick", null, EventArgs.Empty);
                Assert.Equal(3, grid.SelectedRows.Count);
                Call(center, "OnClearSelectionClick", null, EventArgs.Empty);
                Assert.Equal(0, grid.SelectedRows.Count);
                grid.Rows[0].Selected = true;
                Call(center, "OnToggleSelectionClick", null, EventArgs.Empty);
                Assert.Equal(new[] { false, true, true }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Selected));
                center.FindForm().Close();
            });
        }

        [Fact]
        public void ClickingAResultRowReadsItsDetailFieldsUnderTheGridsColumnNames()
        {
            UseDataFile();
            // the address is the first detail field: reading it clears the admin note from the cell before it goes to the page
            ConfigUtil.m_AllFiledData = new List<filedData>
            {
                new filedData { Name = "ComName", Alias = "公司名称", DgvShow = "0", Width = 100, ShowDetailed = "n" },
                new filedData { Name = "khdz", Alias = "地址", DgvShow = "0", Width = 100, ShowDetailed = "y" },
            };
            UiHost.Run(() =>
            {
                SearchCenter center = OpenCenter();
                DataGridView grid = (DataGridView)Get(center, "leftGrid");
                DataSet rows = new DataSet();
                rows.Tables.Add("t").Columns.Add("ComName");
                rows.Tables[0].Columns.Add("khdz");
                rows.Tables[0].Rows.Add("甲", "杭州 请管理员开通该菜单");
                Call(center, "FillGridPage", grid, rows, 1);
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                ClassFileLog.WriteLog("row click");
                Call(grid, "OnCellMouseClick", new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal("杭州", grid.Rows[0].Cells["HeaderText_khdz"].Value);
                center.FindForm().Close();
            });
            string logged = File.ReadAllText(ClassFileLog.StrLogPath);
            logged = logged.Substring(logged.LastIndexOf("row click"));
            // past the fields the side page is empty under Mono (its path is hidden): nothing was missing from the row
            Assert.DoesNotContain("cannot be found", logged);
        }

        [Fact]
        public void MarkFinishedPostsTheTaskAndMergeJoinsFinishedTasks()
        {
            UseDataFile();
            dbOperate db = new dbOperate();
            db.ExecuteSql("insert into whlbk(id,parentId,TaskName,WebsiteName,IsFinish,ymnr) values(6,0,'灯具','',1,0),(7,6,'灯具','siteC',1,5)");
            LoginTests.UseAccountServer();
            AccountServer.Program.FinishedTasks.Clear();
            UiHost.Run(() =>
            {
                SearchCenter center = OpenCenter();
                UTaskNode task = (UTaskNode)center.uTaskListFinish.Nodes[0];
                task.SetSelectTask();
                center.uTaskListFinish.m_FocusTask = task;
                Answering(ClickOk, () => Call(center, "OnFinishClicked", null, EventArgs.Empty));
                Assert.Single(center.uTaskListFinish.Nodes);
                Assert.True(UiHost.PumpUntil(() => AccountServer.Program.FinishedTasks.Count == 1));
                Assert.Equal("data=4&level=1", AccountServer.Program.FinishedTasks[0]);

                Answering(form =>
                {
                    if (!(form is frmMergeTask))
                        return false;
                    CheckedListBox tasks = (CheckedListBox)Get(form, "taskListBox");
                    tasks.SetItemChecked(0, true);
                    tasks.SetItemChecked(1, true);
                    ((Button)Get(form, "okButton")).PerformClick();
                    return true;
                }, () => Call(center, "OnMergeTaskClick", null, EventArgs.Empty));
                Assert.True(UiHost.PumpUntil(() => center.uTaskListFinish.Nodes.Count == 1
                    && ((UTaskNode)center.uTaskListFinish.Nodes[0]).m_TaskList.Count == 3));
                List<MD_TaskInfo> merged = ((UTaskNode)center.uTaskListFinish.Nodes[0]).m_TaskList;
                Assert.Equal(new[] { 4, 5, 7 }, merged.Select(t => t.ID));
                Assert.Equal(7, merged[0].FinishCount);
                center.FindForm().Close();
            });
        }

        /// <summary>Raises on a thread of its own what a record's crawl thread raises.</summary>
        private static void OnCrawlThread(ListRecord record, string raise, params object[] args)
        {
            new System.Threading.Thread(() => Call(record, raise, args)).Start();
        }

        [Fact]
        public void AnEndedSiteMovesItsNodeAndStartsTheWaitingSite_TheLastEndEnablesTheButtonsAndShutsDown()
        {
            UseDataFile();
            string log = Path.Combine(Environment.CurrentDirectory, "ExitWindowsEx.log");
            int shutDowns = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            UiHost.Run(() =>
            {
                SearchCenter center = OpenCenter();
                PublicData.RuningTaskNum = 5;
                PublicData.LocalSet = 0;
                PublicData.SearchTaskModel = 2;
                PublicData.CloseComputer = 1;
                EngineControl.engineList = new List<Entity_EngineControl>();
                UTaskNode task = (UTaskNode)((UTaskList)Get(center, "taskList")).Nodes[0];
                USubTaskNode siteA = (USubTaskNode)task.Nodes[0], siteB = (USubTaskNode)task.Nodes[1];
                List<ListRecord> records = (List<ListRecord>)Get(center, "listRecordList");
                // as after Start: the buttons are off, site A crawls, site B waits with its rule
                ((DelSearchTaskBtn)Get(center, "deleteSearchTaskButton")).setEnable(false);
                ((Control)Get(center, "btn_TaskOver")).Enabled = false;
                records[1].oThreadStatus = T(31100);
                records[1].XMLdocument.LoadXml("<" + T(32020) + "><" + T(32376) + ">2,5,3,100,0</" + T(32376) + "></" + T(32020) + ">");

                OnCrawlThread(records[0], "OnDetailRecordCompleted", records[0], new DataEventArgs(null));
                Assert.True(UiHost.PumpUntil(() => siteA.m_TaskInfo.FinishCount == 4 && task.m_TaskList[0].FinishCount == 8));
                records[0].SubTask.IsFinish = 1;
                OnCrawlThread(records[0], "OnCompleted");
                Assert.True(UiHost.PumpUntil(() => siteA.m_TaskInfo.IsFinish == 1 && siteB.GetTaskStatus() == 2));
                Assert.False(((Control)Get(center, "deleteSearchTaskButton")).Enabled);

                records[1].oThreadStatus = T(5736);
                OnCrawlThread(records[1], "OnCompleted");
                Assert.True(UiHost.PumpUntil(() => ((Control)Get(center, "deleteSearchTaskButton")).Enabled
                    && ((Control)Get(center, "btn_TaskOver")).Enabled));
                Assert.True(UiHost.PumpUntil(() => File.Exists(log) && File.ReadAllLines(log).Length == shutDowns + 1));
                PublicData.CloseComputer = 0;
                center.FindForm().Close();
            });
        }

        [Fact]
        public void DeleteButtonsDeleteTheSelectedSite_ARootStopsAtTheLostTemplateAndTheListsReload()
        {
            UseDataFile();
            dbOperate db = new dbOperate();
            UiHost.Run(() =>
            {
                SearchCenter center = OpenCenter();
                UTaskNode finished = (UTaskNode)center.uTaskListFinish.Nodes[0];
                finished.CreateSubTask(1);
                ((USubTaskNode)finished.Nodes[0]).SetSelectTask();
                center.uTaskListFinish.m_intFocusType = 1;
                Call(Get(center, "delTaskButton1"), "OnClick", EventArgs.Empty);
                Assert.Equal(0L, db.GetSingle("select count(*) from whlbk where id=5"));
                Assert.Empty(center.uTaskListFinish.Nodes);

                ((UTaskNode)((UTaskList)Get(center, "taskList")).Nodes[0]).SetSelectTask();
                Call(Get(center, "deleteSearchTaskButton"), "OnClick", EventArgs.Empty);
                Assert.Equal(3L, db.GetSingle("select count(*) from whlbk where id in(1,2,3)"));
                Assert.True(UiHost.PumpUntil(() => ((UTaskList)Get(center, "taskList")).Nodes.Count == 1));

                // a searching site: the record it found goes, a record whose id is only the site's id stays
                db.ExecuteSql("insert into t_wzzs_khzl(id,ComName) values(2,'other'),(10,'found')");
                db.ExecuteSql("insert into kh_result_bak(taskid,bakData) values(2,10)");
                UTaskList searching = (UTaskList)Get(center, "taskList");
                UTaskNode root = (UTaskNode)searching.Nodes[0];
                root.CreateSubTask(1);
                ((USubTaskNode)root.Nodes[0]).SetSelectTask();
                searching.m_intFocusType = 1;
                Call(Get(center, "deleteSearchTaskButton"), "OnClick", EventArgs.Empty);
                Assert.Equal(0L, db.GetSingle("select count(*) from whlbk where id=2"));
                Assert.Equal("2", db.GetSingle("select group_concat(id) from t_wzzs_khzl"));
                center.FindForm().Close();
            });
        }

        [Theory]
        [InlineData("pageTabButton", "leftGrid", "leftData", "UserName", "pageCount", "CurrentPage", "PageSelector", 0)]
        [InlineData("TabButton", "rightGrid", "rightData", "Id", "SearchTotalPages", "FailedCount2", "SecondaryPageSelector", 0)]
        // the shown page is the last of two: the pager is left with the first page, selected
        [InlineData("pageTabButton", "leftGrid", "leftData", "UserName", "pageCount", "CurrentPage", "PageSelector", 2)]
        [InlineData("TabButton", "rightGrid", "rightData", "Id", "SearchTotalPages", "FailedCount2", "SecondaryPageSelector", 2)]
        public void RequeryTakesEveryRowOfTheResultPageOutOfItsTable(string tab, string grid, string data, string column,
            string pages, string shownPage, string pager, int lastPage)
        {
            UseDataFile();
            UiHost.Run(() =>
            {
                SearchCenter center = OpenCenter();
                Call(center, "OnTabPageClick", Get(center, tab), EventArgs.Empty);
                if (lastPage > 0)
                {
                    Set(center, pages, lastPage);
                    Set(center, shownPage, lastPage);
                }
                DataSet rows = new DataSet();
                rows.Tables.Add("t").Columns.Add(column);
                foreach (string value in new[] { "1", "2", "3" })
                    rows.Tables[0].Rows.Add(value);
                Set(center, data, rows);
                Call(center, "FillGridPage", Get(center, grid), rows, 1);
                Call(center, "OnSelectAllClick", null, EventArgs.Empty);
                // the wait overlay is up; the re-query thread takes it down when it has ended
                ((Control)Get(center, "OperationPanel")).Visible = true;
                ((Control)Get(center, "FilterPanel")).Visible = true;
                Answering(ClickOk, () => Call(center, "RunSearchWorkflow"));
                Assert.Equal(0, ((DataSet)Get(center, data)).Tables[0].Rows.Count);
                if (lastPage > 0)
                {
                    ComboBox selector = (ComboBox)Get(center, pager);
                    Assert.Equal(1, selector.Items.Count);
                    Assert.Equal(0, selector.SelectedIndex);
                }
                Assert.True(UiHost.PumpUntil(() => QueryEnded(center)));
                center.FindForm().Close();
            });
        }

        [Fact]
        public void MarkFinishedWithoutTheServerShowsNoAnswer()
        {
            UseDataFile();
            string url = PublicData.Elrenix_ServerLoginURL;
            PublicData.Elrenix_ServerLoginURL = "http://127.0.0.1:1/CustomerWebService.asmx";
            string shown = null;
            try
            {
                UiHost.Run(() =>
                {
                    SearchCenter center = OpenCenter();
                    center.uTaskListFinish.m_FocusTask = (UTaskNode)center.uTaskListFinish.Nodes[0];
                    Answering(ClickOk, () => Call(center, "OnFinishClicked", null, EventArgs.Empty));
                    // The post's thread shows the box: read it, then close it on that thread.
                    Form box = null;
                    Assert.True(UiHost.PumpUntil(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null));
                    shown = (string)Get(box, "msgbox_text");
                    box.BeginInvoke(new Action(box.Close));
                    center.FindForm().Close();
                });
            }
            finally { PublicData.Elrenix_ServerLoginURL = url; }
            Assert.Equal("提交时服务器无响应，请再次重试!", shown);
        }

        [Fact]
        public void TaskGroupsKeepEachRootWithItsSitesAndDropRootsWithoutSites()
        {
            DataTable rows = new DataTable();
            foreach (string column in new[] { "id", "parentId", "TaskName", "WebsiteName", "TaskStatus", "IsFinish", "CreateDateTime", "ymnr", "jsjg", "ymnrmax" })
                rows.Columns.Add(column);
            rows.Rows.Add(1, 0, "a", "", 0, 0, "2024-01-02", 0, 9, 20);
            rows.Rows.Add(2, 1, "a", "s1", 1, 0, "", 4, 0, 10);
            rows.Rows.Add(3, 0, "b", "", 0, 1, "", 0, 1, 0);
            rows.Rows.Add(4, 3, "b", "s2", 0, 1, "", 1, 0, 0);
            rows.Rows.Add(5, 0, "c", "", 0, 0, "", 0, 0, 0);
            rows.Rows.Add(6, 99, "d", "s3", 0, 0, "", 0, 0, 0);

            List<List<MD_TaskInfo>> searching = CommonOperateClass.GetTaskGroups(rows, 0);
            Assert.Single(searching);
            Assert.Equal(new[] { 1, 2 }, searching[0].Select(t => t.ID));
            Assert.Equal(9, searching[0][0].FinishCount);
            Assert.Equal(4, searching[0][1].FinishCount);
            Assert.Equal(1, searching[0][1].ParentID);
            Assert.Equal(new DateTime(2024, 1, 2), searching[0][0].CreateDateTime);
            Assert.Equal(new[] { 3, 4 }, CommonOperateClass.GetTaskGroups(rows, 1).Single().Select(t => t.ID));
            Assert.Equal(2, CommonOperateClass.GetTaskGroups(rows, -1).Count);
        }

        [Fact]
        public void ResultPagesAreCountedUpwardAndTheFirstPageIsShown()
        {
            UseDataFile();
            dbOperate db = new dbOperate();
            for (int i = 0; i < 25; i++)
                db.ExecuteSql("insert into t_wzzs_khzl(ComName) values(@p0)", "company" + i);
            string countTemplate = ConfigUtil.m_quertCountStrSum, queryTemplate = ConfigUtil.m_queryStr;
            // stand-ins for the lost templates, in the shapes BusinessUtil formats them
            ConfigUtil.m_quertCountStrSum = "select count(*) from t_wzzs_khzl where {0}";
            ConfigUtil.m_queryStr = "select * from t_wzzs_khzl where {1} limit {0}";
            try
            {
                UiHost.Run(() =>
                {
                    SearchCenter center = OpenCenter();
                    Set(center, "FirstWhereClause", "1=1");
                    Set(center, "CurrentPage", 1);
                    Call(center, "LoadDataInBackground");
                    Assert.Equal(25, (int)Get(center, "FirstTotalCount"));
                    Assert.Equal(3, (int)Get(center, "pageCount"));
                    ComboBox pages = (ComboBox)Get(center, "PageSelector");
                    Assert.Equal(3, pages.Items.Count);
                    Assert.Equal(0, pages.SelectedIndex);
                    Assert.Equal(10, ((DataGridView)Get(center, "leftGrid")).Rows.Count);
                    center.FindForm().Close();
                });
            }
            finally
            {
                ConfigUtil.m_quertCountStrSum = countTemplate;
                ConfigUtil.m_queryStr = queryTemplate;
            }

            DataSet all = new DataSet();
            all.Tables.Add().Columns.Add("n", typeof(int));
            for (int i = 0; i < 25; i++)
                all.Tables[0].Rows.Add(i);
            DataSet third = BusinessUtil.GetTempDsTask(all, 3);
            Assert.Equal(new[] { 20, 21, 22, 23, 24 }, third.Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["n"]));
            Assert.Equal(0, BusinessUtil.GetPageCount(0, 10));
            Assert.Equal(1, BusinessUtil.GetPageCount(10, 10));
            Assert.Equal(2, BusinessUtil.GetPageCount(11, 10));
        }

        [Fact]
        public void TheResultWhereClauseNamesTheTaskTheOptionsAndTheEscapedKeyword()
        {
            UseDataFile();
            UiHost.Run(() =>
            {
                SearchCenter center = OpenCenter();
                Call(center, "OnTabPageClick", Get(center, "pageTabButton"), EventArgs.Empty);
                ((ComboBox)center.cmbFinishFile).SelectedIndex = 1;
                ((TextBox)Get(center, "keywordBox")).Text = "O'Neil";
                ((CheckBox)Get(center, "SelectAllCheckBox")).Checked = true;
                // ticking an option re-queries the results, which stops at the lost SQL templates
                Assert.True(UiHost.PumpUntil(() => QueryEnded(center)));

                string record = T(35704) + T(35678) + "ComName" + T(35622) + "O''Neil" + T(35694);
                Assert.Equal(T(35322) + "4" + T(35424) + T(16878) + T(2388) + record, Call(center, "BuildFileName", 4, 1));
                Assert.Equal(T(35440) + "5" + T(35548) + T(16878) + T(35564) + record, Call(center, "BuildFileName", 5, 2));
                Assert.Equal(T(35574), Call(center, "BuildFileName", 4, 0));
                center.FindForm().Close();
            });
        }

        [Fact]
        public void ThePagesHexCodingGivesEachCharacterItsCodeBytes_AControlCharacterPadded()
        {
            SearchCenter center = (SearchCenter)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(SearchCenter));
            Assert.Equal("0061" + "0009" + "00D600D0", center.aliGet16String("a\t中"));
        }
    }
}
