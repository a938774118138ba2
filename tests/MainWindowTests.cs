// Main window (frmCsMain) and its menu/tray jobs. The tests start behind the login check by creating the
// window directly, as frmLogin does after a successful login; modal windows are answered by ModalAnswerer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using App.Security;
using Customerinfo.operateHelp;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Customerinfo.Tests
{
    public class MainWindowTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        readonly Dictionary<string, byte[]> kept = new Dictionary<string, byte[]>();
        readonly object[] state = { PublicData.AgentInfo, PublicData.SearchTaskModel, PublicData.ExitIsShow, PublicData.ExitSelected,
            PublicData.UserID, PublicData.UserPassWord, PublicData.Elrenix_ServerLoginURL, PublicData.Elrenix_ServerXMLURL, ConfigUtil.m_dataBaseName,
            ConfigUtil.m_versionName };

        public MainWindowTests()
        {
            PublicData.AgentInfo = new Customerinfo.SearchEngine.Entity_Agent();
            PublicData.Searching = 0;
            PublicData.ExitIsShow = false;
            PublicData.ExitSelected = 0;
            // The edition the shipped config names, as the start loads it.
            ConfigUtil.m_versionName = ConfigUtil.m_versionName ?? H(382);
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, byte[]> file in kept)
            {
                if (file.Value != null) File.WriteAllBytes(file.Key, file.Value);
                else if (File.Exists(file.Key)) File.Delete(file.Key);
            }
            PublicData.AgentInfo = (Customerinfo.SearchEngine.Entity_Agent)state[0];
            PublicData.SearchTaskModel = (int)state[1];
            PublicData.ExitIsShow = (bool)state[2];
            PublicData.ExitSelected = (int)state[3];
            PublicData.UserID = (string)state[4];
            PublicData.UserPassWord = (string)state[5];
            PublicData.Elrenix_ServerLoginURL = (string)state[6];
            PublicData.Elrenix_ServerXMLURL = (string)state[7];
            ConfigUtil.m_dataBaseName = (string)state[8];
            ConfigUtil.m_versionName = (string)state[9];
            PublicData.Searching = 0;
            PublicData.CloseComputer = 0;
        }

        static string H(int id) { return CryptoUtil.DecryptString(id); }

        static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        static object Call(object o, string name, params object[] args)
        {
            try { return o.GetType().GetMethod(name, Any).Invoke(o, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        static void Click(frmCsMain main, string item) { ((ToolStripMenuItem)Get(main, item)).PerformClick(); }

        /// <summary>A file at StartupPath + name, as the program joins it; its content is put back after the test.</summary>
        string Keep(string name)
        {
            string path = Application.StartupPath + name.Replace('\\', '/');
            if (!kept.ContainsKey(path))
                kept[path] = File.Exists(path) ? File.ReadAllBytes(path) : null;
            return path;
        }

        string Write(string name, string text)
        {
            string path = Keep(name);
            File.WriteAllText(path, text);
            return path;
        }

        static XmlDocument LoadXml(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc;
        }

        /// <summary>Opens the main window as frmLogin does after the login, runs <paramref name="body"/> on its UI thread.</summary>
        static void OnMain(Action<frmCsMain> body)
        {
            UiHost.Run(() =>
            {
                frmCsMain main = new frmCsMain();
                main.Show();
                Application.DoEvents();
                try { body(main); }
                finally
                {
                    PublicData.ExitIsShow = false;
                    main.Dispose();
                }
            });
        }

        /// <summary>
        /// Each timer tick hands every newly shown modal form (dialog, message box, file chooser) to the answer; the
        /// answer's action runs through BeginInvoke on the form's own thread, so it may open further modal windows.
        /// Message-box texts are kept in Messages.
        /// </summary>
        sealed class ModalAnswerer : IDisposable
        {
            readonly Timer timer = new Timer { Interval = 50 };
            readonly HashSet<Form> seen = new HashSet<Form>();
            public readonly List<string> Messages = new List<string>();

            public ModalAnswerer(Func<Form, Action> answer)
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in new ArrayList(Application.OpenForms))
                    {
                        if (!f.Modal || !f.Visible || seen.Contains(f)) continue;
                        seen.Add(f);
                        FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                        if (text != null) Messages.Add((string)text.GetValue(f));
                        Action act = answer(f);
                        if (act != null) f.BeginInvoke(act);
                    }
                };
                timer.Start();
            }

            public void Dispose() { timer.Stop(); timer.Dispose(); }
        }

        static bool IsMessageBox(Form f) { return f.GetType().Name == "MessageBoxForm"; }

        static Action Answer(Form f, DialogResult result) { return () => f.DialogResult = result; }

        /// <summary>Runs a dialog's button handler, lets its worker thread finish (the button is enabled again), closes it.</summary>
        static void RunAndClose(Form f, string handler, string button)
        {
            Call(f, handler, null, EventArgs.Empty);
            Control b = (Control)Get(f, button);
            UiHost.PumpUntil(() => b.Enabled, 5);
            f.Close();
        }

        // ---- jobs ----

        [Fact]
        public void MainWindow_OpensWithSearchCentreBodyMenuAndTray()
        {
            OnMain(main =>
            {
                Panel mainPanel = (Panel)Get(main, "mainPanel");
                Assert.True(mainPanel.Visible);
                Assert.Equal(DockStyle.Fill, mainPanel.Dock);
                Assert.Same(mainPanel, ((Control)Get(main, "searchCenter")).Parent);
                Assert.False(((Control)Get(main, "rightBrowser")).Visible);
                Assert.Same(Get(main, "mainContextMenu"), ((Control)Get(main, "settingButton")).ContextMenuStrip);
                Assert.True(((NotifyIcon)Get(main, "trayIcon")).Visible);
            });
        }

        [Fact]
        public void HeaderTabs_WebTabReplacesSearchBody_TitleTabBringsItBack_MaxBoundsToWorkingArea()
        {
            OnMain(main =>
            {
                Panel mainPanel = (Panel)Get(main, "mainPanel");
                Control web = (Control)Get(main, "rightBrowser");
                Call(main, "OnSkinPictureMouseClick", null, null);
                Assert.False(mainPanel.Visible);
                Assert.True(web.Visible);
                Call(main, "OnTitlePictureMouseDown", null, null);
                Assert.True(mainPanel.Visible);
                Assert.False(web.Visible);

                // Without a window manager (Xvfb) the state stays Normal; the bound is the working area.
                Call(main, "OnMaxButtonClick", null, EventArgs.Empty);
                Assert.Equal(Screen.PrimaryScreen.WorkingArea.Size, main.MaximumSize);
            });
        }

        [Fact]
        public void LoginSuccess_HidesLoginAndOpensMainWindow()
        {
            UiHost.Run(() =>
            {
                using (frmLogin login = new frmLogin())
                {
                    Control progress = (Control)Get(login, "loginPanel");
                    progress.Visible = true;
                    login.GetType().GetField("loginState", Any).SetValue(login, 1);
                    progress.Visible = false;
                    Form opened = null;
                    foreach (Form f in Application.OpenForms)
                        if (f is frmCsMain) opened = f;
                    Assert.NotNull(opened);
                    Assert.True(opened.Visible);
                    Assert.False(login.Visible);
                    opened.Dispose();
                }
            });
        }

        [Fact]
        public void UpdateCheck_OwnAgentAsksTheUpdateServer_OlderVersionStartsNothing()
        {
            string config = Write(H(35358), "<" + H(35454) + "><" + H(35384) + "/><" + H(35484) + ">2020-01-01</" + H(35484) + "></" + H(35454) + ">");
            string before = File.ReadAllText(config);
            System.Net.HttpListener server = new System.Net.HttpListener();
            int port = new Random().Next(20000, 60000);
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            try
            {
                var asked = System.Threading.Tasks.Task.Run(() =>
                {
                    System.Net.HttpListenerContext c = server.GetContext();
                    string reply = "<" + H(35636) + "><" + H(35660) + ">u</" + H(35660) + "><" + H(35682) + ">2000-01-01</" + H(35682) + "><" + H(35714) + ">i</" + H(35714) + "></" + H(35636) + ">";
                    byte[] body = System.Text.Encoding.UTF8.GetBytes(reply);
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                    return c.Request.Url.AbsolutePath;
                });
                PublicData.Elrenix_ServerXMLURL = "http://127.0.0.1:" + port + "/";
                PublicData.AgentInfo.AgentCode = H(32594);
                OnMain(main =>
                {
                    Assert.True(asked.Wait(10000));
                    Assert.Equal("/" + H(35566), asked.Result);
                });
                System.Threading.Thread.Sleep(200);
                Assert.Equal(before, File.ReadAllText(config));
            }
            finally { server.Stop(); }
        }

        [Fact]
        public void Options_FromTrayMenu_SavesChoicesAndReturnsOk()
        {
            string file = Keep(@"\Configs\options.xml");
            Keep(@"\" + ConfigUtil.m_AppConfigName);
            PublicData.SearchTaskModel = 6;
            bool ok = false;
            List<string> shown = null;
            OnMain(main =>
            {
                using (ModalAnswerer dialogs = new ModalAnswerer(f =>
                    f is frmOptions ? () => { Call(f, "SaveOptions"); ok = f.DialogResult == DialogResult.OK; }
                    : Answer(f, DialogResult.OK)))
                {
                    Click(main, "trayOptionsItem");
                    shown = dialogs.Messages;
                }
            });
            Assert.True(ok);
            // The settings reload after the save stops at the agent file's placeholder key (PublicData.LoadConfig's message).
            Assert.Equal(new[] { "配置文件中不可用的字符" }, shown);
            Assert.Equal("6", LoadXml(file)[H(35454)][H(50864)].InnerText);
        }

        [Fact]
        public void ChangePassword_AccountServerRefuses_TipShownPasswordKept()
        {
            LoginTests.UseAccountServer();
            PublicData.UserID = "tester";
            PublicData.UserPassWord = "old-pass";
            bool stayedOpen = false;
            List<string> shown = null;
            OnMain(main =>
            {
                using (ModalAnswerer dialogs = new ModalAnswerer(f =>
                {
                    if (IsMessageBox(f))
                        return Answer(f, DialogResult.OK);
                    if (!(f is frmChangePassword)) return null;
                    return () =>
                    {
                        ((TextBox)Get(f, "txtOldPassword")).Text = "old-pass";
                        ((TextBox)Get(f, "txtUserPassWord")).Text = "new-pass";
                        ((TextBox)Get(f, "txtTrueWord")).Text = "new-pass";
                        Call(f, "btnChange_Click", null, EventArgs.Empty);
                        stayedOpen = f.Visible;
                        f.Close();
                    };
                }))
                {
                    Click(main, "menuItemExtra");
                    shown = dialogs.Messages;
                }
            });
            Assert.True(stayedOpen);
            Assert.Equal(new[] { AccountServer.Program.RefusalTip }, shown);
            Assert.Equal("old-pass", PublicData.UserPassWord);
        }

        [Fact]
        public void About_OtherAgent_ShowsItsDetailsAndHidesBlankOnes()
        {
            PublicData.AgentInfo.AgentCode = "agent7";
            PublicData.AgentInfo.SoftWeb = "www.example.test";
            string web = null;
            bool telVisible = true;
            OnMain(main =>
            {
                using (new ModalAnswerer(f => f is frmAboutSoft ? () =>
                {
                    web = ((Label)Get(f, "lbl_Web")).Text;
                    telVisible = ((Label)Get(f, "lbl_Tel_en")).Visible;
                    f.Close();
                } : (Action)null))
                {
                    Click(main, "mainExitItem");
                }
            });
            Assert.Equal(H(32614) + "www.example.test", web);
            Assert.False(telVisible);
        }

        [Fact]
        public void ClearDatabase_ReplacesDataFileWithItsTemplate()
        {
            ConfigUtil.m_dataBaseName = "data.db";
            string data = Write(@"\data.db", "used data");
            string template = Keep(@"\datdb");
            OnMain(main =>
            {
                using (new ModalAnswerer(f =>
                    f is frmDataBaseClear ? () => RunAndClose(f, "btnExpedite_Click", "btnSearch")
                    : IsMessageBox(f) ? Answer(f, DialogResult.OK) : (Action)null))
                {
                    Click(main, "mainHelpItem");
                }
            });
            Assert.Equal(File.ReadAllBytes(template), File.ReadAllBytes(data));
        }

        [Fact]
        public void ClearDatabase_RefusedWhileSearching()
        {
            PublicData.Searching = 1;
            bool dialogOpened = false;
            List<string> shown = null;
            OnMain(main =>
            {
                using (ModalAnswerer dialogs = new ModalAnswerer(f =>
                {
                    if (f is frmDataBaseClear) { dialogOpened = true; return f.Close; }
                    return Answer(f, DialogResult.OK);
                }))
                {
                    Click(main, "mainHelpItem");
                    shown = dialogs.Messages;
                }
            });
            Assert.False(dialogOpened);
            Assert.Equal(new[] { H(36174) }, shown);
        }

        [Fact]
        public void CompressDatabase_StopsAtTheHiddenDatabaseTypes_FileUntouched()
        {
            ConfigUtil.m_dataBaseName = "mwtest.db3";
            string data = Write(@"\mwtest.db3", "used data");
            Control save = null;
            OnMain(main =>
            {
                using (new ModalAnswerer(f => f is frmDataBaseCompress ? () =>
                {
                    save = (Control)Get(f, "btnSave");
                    RunAndClose(f, "btnSave_Click", "btnSave");
                } : (Action)null))
                {
                    Click(main, "mainSettingsItem");
                }
            });
            Assert.True(save.Enabled);
            Assert.Equal("used data", File.ReadAllText(data));
        }

        [Fact]
        public void Restart_CancelledAtTheQuestion_KeepsRunning()
        {
            PublicData.ExitIsShow = true;
            List<string> shown = null;
            bool visible = false;
            OnMain(main =>
            {
                using (ModalAnswerer dialogs = new ModalAnswerer(f => Answer(f, DialogResult.Cancel)))
                {
                    PublicData.ExitIsShow = true;
                    Click(main, "mainUpdateItem");
                    shown = dialogs.Messages;
                    visible = main.Visible && PublicData.ExitIsShow;
                }
            });
            Assert.Equal(new[] { H(36364) }, shown);
            Assert.True(visible);
        }

        [Fact]
        public void ManualGuideAndSupportPage_LaunchFailuresAreIgnored()
        {
            // The manual's placeholder lies where the menu joins it; with no viewer here its launch fails, as the support page's.
            Assert.True(File.Exists(Application.StartupPath + "/CustomerinfoDocument.pdf"));
            OnMain(main =>
            {
                Click(main, "mainAboutItem");
                Click(main, "trayUpdateItem");
                Call(main, "OnSearchPictureClick", null, EventArgs.Empty);
                Assert.True(main.Visible);
            });
        }

        [Fact]
        public void ShutDownOption_MenuCheckSetsCloseComputer()
        {
            OnMain(main =>
            {
                Click(main, "closeComputerMenuItem");
                Assert.Equal(1, PublicData.CloseComputer);
                Click(main, "closeComputerMenuItem");
                Assert.Equal(0, PublicData.CloseComputer);
            });
        }

        [Fact]
        public void Close_SavedChoiceHidesToTray_TrayMenuShowsAndHides()
        {
            PublicData.ExitSelected = 1;
            OnMain(main =>
            {
                Call(main, "OnLogoutClick", null, EventArgs.Empty);
                Assert.False(main.Visible);
                Assert.False(main.IsDisposed);
                Click(main, "trayShowItem");
                Assert.True(main.Visible);
                Click(main, "trayHideItem");
                Assert.False(main.Visible);
            });
        }

        [Fact]
        public void ExitPrompt_OpensWithTheKeptChoice()
        {
            UiHost.Run(() =>
            {
                foreach (int kept in new[] { 1, 2 })
                {
                    PublicData.ExitSelected = kept;
                    using (FrmExit prompt = new FrmExit())
                    {
                        prompt.Show();
                        // the prompt's OK keeps exitAll as 1 and switchUser as 2
                        Assert.Equal(kept == 1, ((RadioButton)Get(prompt, "exitAll")).Checked);
                        Assert.Equal(kept == 2, ((RadioButton)Get(prompt, "switchUser")).Checked);
                    }
                }
            });
        }

        [Fact]
        public void Close_ExitPromptCancelled_KeepsWindow()
        {
            OnMain(main =>
            {
                PublicData.ExitIsShow = true;
                using (new ModalAnswerer(f => f is FrmExit ? Answer(f, DialogResult.Cancel) : null))
                {
                    main.Close();
                }
                Assert.True(main.Visible);
            });
        }

        /// <summary>A copy of the shipped data file, made the program's data file for this test.</summary>
        dbOperate UseDataCopy()
        {
            ConfigUtil.m_dataBaseName = "main-test.db";
            File.Copy(Application.StartupPath + "/data.db", Keep(@"\main-test.db"), true);
            return new dbOperate();
        }

        [Fact]
        public void SearchCentre_ResultColumnsAreTheShippedFields_QueryFieldsListed()
        {
            ConfigUtil.LoadConfig(H(34826));
            OnMain(main =>
            {
                object center = Get(main, "searchCenter");
                DataGridView grid = (DataGridView)Get(center, "leftGrid");
                // a focused task's rows as its query gives them (the where-clause is hidden)
                System.Data.DataSet rows = new System.Data.DataSet();
                rows.Tables.Add("t").Columns.AddRange(new[] { new System.Data.DataColumn("ComName"), new System.Data.DataColumn("Phone") });
                rows.Tables[0].Rows.Add("Acme", "010-5550001");
                Call(center, "FillGridPage", grid, rows, 1);
                List<string> shown = new List<string>();
                foreach (DataGridViewColumn column in grid.Columns)
                    if (column.Visible && column.Name.StartsWith("HeaderText_")) shown.Add(column.HeaderText);
                Assert.Equal(new[] { "公司名称", "联系人", "电话", "手机", "传真", "邮箱", "地址", "网址" }, shown);
                Assert.Equal("Acme", grid.Rows[0].Cells["HeaderText_ComName"].Value);
                Assert.Equal("010-5550001", grid.Rows[0].Cells["HeaderText_Phone"].Value);
                Assert.Equal(9, ((ComboBox)Get(center, "cmbFinishFile")).Items.Count);
            });
        }

        [Fact]
        public void PublicCalls_MainTaskListGivesTheCustomerInfoRows_OthersStopAtTheDataAccess()
        {
            dbOperate db = UseDataCopy();
            db.ExecuteSql("insert into CustomerInfo(CustomerName,flag) values(@p0,@p1),(@p2,@p3)", "Beta", 1, "Alpha", 0);
            OnMain(main =>
            {
                Assert.Equal("[{\"CustomerName\":\"Alpha\",\"CustomerSource\":null,\"CustomerGrade\":null,\"CustomerAge\":null,\"ProjectAge\":null,\"flag\":0},"
                    + "{\"CustomerName\":\"Beta\",\"CustomerSource\":null,\"CustomerGrade\":null,\"CustomerAge\":null,\"ProjectAge\":null,\"flag\":1}]",
                    main.InvokeFormGetMainTaskList());
                Assert.Equal("", main.InvokeFormGetSearchList("1", 1, 10, ""));
                Assert.Equal(-1, main.InvokeFormModifyUserState("1", "2"));
                Assert.Equal("", main.InvokeFormGetDatalistInfo(""));
                Assert.ThrowsAny<Exception>(() => main.InvokeFormGetDatalistInfo("1"));
                // a failed task query is told apart from an empty list
                db.ExecuteSql("drop table CustomerInfo");
                Assert.Equal("", main.InvokeFormGetMainTaskList());
            });
        }

        [Fact]
        public void PageCall_OpenBrowserStartsTheAddress()
        {
            // An executable file as the address: the system start runs it, which marks that it was started.
            string marker = Path.GetTempFileName(), page = marker + ".sh";
            File.Delete(marker);
            File.WriteAllText(page, "#!/bin/sh\ntouch " + marker + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + page).WaitForExit();
            OnMain(main => main.InvokeFormOpenBrowser(page));
            Assert.True(UiHost.PumpUntil(() => File.Exists(marker), 10));
            File.Delete(marker);
            File.Delete(page);
        }

        [Fact]
        public void Dispose_DisposesTheTrayIcon()
        {
            bool disposed = false;
            OnMain(main =>
            {
                ((NotifyIcon)Get(main, "trayIcon")).Disposed += (s, e) => disposed = true;
                main.Dispose();
            });
            Assert.True(disposed);
        }

        // ---- rules ----

        [Fact]
        public void Options_SaveWritesModeExitChoiceAndBoxes_AccountOnlyWithTheHiddenKey()
        {
            string file = Keep(@"\Configs\options.xml");
            Keep(@"\" + ConfigUtil.m_AppConfigName);
            PublicData.UserID = "tester";
            PublicData.UserPassWord = "secret";
            List<string> shown = null;
            UiHost.Run(() =>
            {
                using (new ModalAnswerer(f => Answer(f, DialogResult.OK)))
                using (frmOptions options = new frmOptions(0))
                {
                    ((RadioButton)Get(options, "hybridModeRadio")).Checked = true;
                    ((RadioButton)Get(options, "radioOptionSix")).Checked = true;
                    ((CheckBox)Get(options, "checkOptionEleven")).Checked = true;
                    Call(options, "SaveOptions");
                }
            });
            XmlNode root = LoadXml(file)[H(35454)];
            Assert.Equal("2", root[H(50864)].InnerText);
            Assert.Equal(H(45946), root[H(45908)].InnerText);
            Assert.Equal("True", root[H(50610)][H(50638)].InnerText);
            Assert.Equal("", root[H(48378)].InnerText);

            // Ticking "save account" also encodes the password, with the hidden key: the save stops there, whole.
            string before = File.ReadAllText(file);
            UiHost.Run(() =>
            {
                using (ModalAnswerer dialogs = new ModalAnswerer(f => Answer(f, DialogResult.OK)))
                using (frmOptions options = new frmOptions(0))
                {
                    ((CheckBox)Get(options, "checkOptionThirteen")).Checked = true;
                    Call(options, "SaveOptions");
                    Assert.Equal(DialogResult.None, options.DialogResult);
                    shown = dialogs.Messages;
                }
            });
            Assert.Contains("key", shown[0]);
            Assert.Equal(before, File.ReadAllText(file));
        }

        [Fact]
        public void Options_LoadReadsDisplaySettingsOntoTheBoxes()
        {
            string[] names = { "fileJscx", "SelectId", "exportUserInfo", "exprtWithoutMeter", "exportUserWithNoAssetTag", "onlyTag", "showWarning", "exportUserWithNoTag", "SelectBaseChar" };
            string xml = "<root><DisplaySettings><RetType>1</RetType><RetClient>1</RetClient><isSort>x</isSort><exportCol>false</exportCol>";
            foreach (string n in names) xml += "<" + n + ">" + (n == "exportUserInfo") + "</" + n + ">";
            Write(@"\system\ReportBusiness.sysoption.xml", xml + "</DisplaySettings></root>");
            UiHost.Run(() =>
            {
                using (frmOptions options = new frmOptions(0))
                {
                    Call(options, "LoadSearchOptions");
                    Assert.True(((RadioButton)Get(options, "optionNoneRadio")).Checked);
                    Assert.True(((RadioButton)Get(options, "radioOptionFive")).Checked);
                    Assert.True(((CheckBox)Get(options, "checkOptionEleven")).Checked);
                    Assert.False(((CheckBox)Get(options, "checkOptionSeven")).Checked);
                    Assert.True(((CheckBox)Get(options, "checkOptionThirteen")).Checked);
                    // "Reload on start" needs "close to tray".
                    ((CheckBox)Get(options, "checkOptionThirteen")).Checked = false;
                    ((CheckBox)Get(options, "checkOptionTwelve")).Checked = true;
                    Assert.True(((CheckBox)Get(options, "checkOptionThirteen")).Checked);
                }
            });
        }

        /// <summary>Picks <paramref name="file"/> in the file chooser (null: cancels it), then answers the row prompts in turn.</summary>
        static string Import(frmCsMain main, string file, List<string> shown, params DialogResult[] prompts)
        {
            int next = 0;
            using (ModalAnswerer dialogs = new ModalAnswerer(f =>
                IsMessageBox(f) ? Answer(f, next < prompts.Length ? prompts[next++] : DialogResult.OK) : () => ChooseFile(f, file)))
            {
                string result = main.InvokeFormGetExcelData();
                shown.AddRange(dialogs.Messages);
                return result;
            }
        }

        static void ChooseFile(Form chooser, string file)
        {
            if (file == null) { chooser.DialogResult = DialogResult.Cancel; return; }
            foreach (Control c in chooser.Controls)
                if (c is ComboBox box && box.DropDownStyle == ComboBoxStyle.DropDown && c.GetType().Name != "DirComboBox")
                    box.Text = file;
            foreach (Control c in chooser.Controls)
                if (c is Button b && b.Text == "Open") b.PerformClick();
        }

        [Fact]
        public void ExcelImport_ChooserCancelled_ReturnsCancelMessage()
        {
            OnMain(main => Assert.Equal(frmSearchResult.canelMsg, Import(main, null, new List<string>())));
        }

        [Theory]
        [InlineData(".xls")]
        [InlineData(".xlsx")]
        public void ExcelImport_YesToABadRowsPromptEndsTheImport(string extension)
        {
            string file = Keep(@"\import-test" + extension);
            IWorkbook book = extension == ".xls" ? (IWorkbook)new HSSFWorkbook() : new NPOI.XSSF.UserModel.XSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            string[] header = { "客户姓名", "证件类型", "性别", "民族", "出生日期", "证件号码", "联系电话", "家庭住址", "移动电话", "科室", "职业" };
            IRow names = sheet.CreateRow(0);
            for (int c = 0; c < header.Length; c++)
            {
                names.CreateCell(c).SetCellValue(header[c]);
            }
            IRow row = sheet.CreateRow(1);
            row.CreateCell(0).SetCellValue("王");
            row.CreateCell(4).SetCellValue("abc");
            using (FileStream stream = File.Create(file))
                book.Write(stream);
            List<string> shown = new List<string>();
            // the prompt: "Yes" exits, "No" drops the row
            OnMain(main => Assert.Equal(frmSearchResult.canelMsg, Import(main, file, shown, DialogResult.Yes)));
            Assert.Contains("Yes退出No删除该数据行", Assert.Single(shown));
        }

        [Fact]
        public void WhereClause_FlagSectionAndKeywordSection()
        {
            OnMain(main =>
            {
                string flagged = "Mobile," + H(38806) + "+Fax,0";
                string where = (string)Call(main, "ParseCustomerRecords", flagged + "|x,y|CustomerName,王");
                Assert.Equal(H(42336) + "Mobile" + H(42350) + H(43478) + "CustomerName" + H(43422) + "王" + H(43494), where);
                Assert.Equal("", (string)Call(main, "ParseCustomerRecords", "broken"));
            });
        }

        [Fact]
        public void Pager_LinksAroundTheShownPage_NoneForOnePage()
        {
            OnMain(main =>
            {
                string pager = main.ShowByPage("10", "2", 25, "toPage");
                Assert.StartsWith(H(41412) + "3" + H(41464) + "25" + H(41474) + "toPage" + H(41528) + "toPage" + H(41598) + "1" + H(41606), pager);
                Assert.Contains(H(41632) + "2" + H(41648), pager);
                Assert.EndsWith(H(41666) + "toPage" + H(41598) + "3" + H(41734) + "toPage" + H(41598) + "3" + H(41800), pager);
                Assert.Equal("", main.ShowByPage("10", "1", 10, "toPage"));
            });
        }

        [Fact]
        public void ExitChoice_PromptOkWithExitAllHidesToTrayAndKeepsChoice()
        {
            string config = Keep(H(35358));
            bool hidden = false;
            OnMain(main =>
            {
                PublicData.ExitIsShow = true;
                using (new ModalAnswerer(f => f is FrmExit ? () =>
                {
                    ((CheckBox)Get(f, "checkBoxAutoLoginLastTime")).Checked = true;
                    ((RadioButton)Get(f, "exitAll")).Checked = true;
                    Call(f, "btnOk_Click", null, EventArgs.Empty);
                    if (f.Visible) f.Close();
                } : (Action)null))
                {
                    main.Close();
                }
                hidden = !main.Visible && !main.IsDisposed && !PublicData.ExitIsShow;
            });
            Assert.True(hidden);
            Assert.Equal(1, PublicData.ExitSelected);
            Assert.Equal(H(38806), LoadXml(config).DocumentElement[H(45874)].InnerText);
        }

        [Fact]
        public void SettingsButton_LeftClickOpensItsMenuBelowIt()
        {
            OnMain(main =>
            {
                Control button = (Control)Get(main, "settingButton");
                ContextMenuStrip menu = (ContextMenuStrip)Get(main, "mainContextMenu");
                Call(button, "OnClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.True(menu.Visible);
                Assert.Equal(button.PointToScreen(new System.Drawing.Point(0, button.Height)), menu.Location);
                menu.Close();
            });
        }

        // ---- process ends: the step runs in a child run of this runner (the program's folder, this display), whose
        // Environment.Exit ends only that process ----

        const string ChildJob = "CUSTOMERINFO_EXIT_JOB";

        sealed class ChildFactAttribute : FactAttribute
        {
            public ChildFactAttribute() { if (Environment.GetEnvironmentVariable(ChildJob) == null) Skip = "runs in the child process of the process-end tests"; }
        }

        [ChildFact]
        public void ExitStep_InChildProcess()
        {
            string job = Environment.GetEnvironmentVariable(ChildJob).Split(':')[0];
            OnMain(main =>
            {
                PublicData.ExitIsShow = job == "prompt";
                using (new ModalAnswerer(f => f is FrmExit ? () =>
                {
                    ((RadioButton)Get(f, "switchUser")).Checked = true;
                    Call(f, "btnOk_Click", null, EventArgs.Empty);
                } : Answer(f, DialogResult.OK)))
                {
                    if (job == "prompt") main.Close();
                    if (job == "tray") { Call(main, "OnLogoutClick", null, EventArgs.Empty); Click(main, "trayExitItem"); }
                    if (job == "restart") Click(main, "mainUpdateItem");
                    UiHost.PumpUntil(() => false, 10);
                }
            });
            Assert.True(false, "the process is still running");
        }

        /// <summary>Runs the step in a child process and sees that process end inside it (no results written); returns how
        /// many program processes (CustomerInfo.exe) the step started, and ends every process the child left.</summary>
        static int EndsProcess(string job)
        {
            string value = job + ":" + Guid.NewGuid(), results = Path.GetTempFileName();
            File.Delete(results);
            ProcessStartInfo info = new ProcessStartInfo("mono", "xunit.console.exe Customerinfo.Tests.dll -noshadow -method "
                + typeof(MainWindowTests).FullName + ".ExitStep_InChildProcess -xml " + results)
                { WorkingDirectory = Application.StartupPath, UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables[ChildJob] = value;
            System.Text.StringBuilder output = new System.Text.StringBuilder();
            List<Process> left = new List<Process>();
            int programs = 0;
            using (Process child = Process.Start(info))
            {
                child.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                child.BeginOutputReadLine();
                bool ended = child.WaitForExit(60000);
                try
                {
                    if (!ended) { child.Kill(); child.WaitForExit(); }
                    System.Threading.Thread.Sleep(500);
                    foreach (string dir in Directory.GetDirectories("/proc"))
                        try
                        {
                            string command = File.ReadAllText(dir + "/cmdline");
                            if (!command.Contains("mono") || !File.ReadAllText(dir + "/environ").Contains(ChildJob + "=" + value + "\0")) continue;
                            left.Add(Process.GetProcessById(int.Parse(Path.GetFileName(dir))));
                            if (command.Contains("CustomerInfo.exe")) programs++;
                        }
                        catch (Exception) { }
                    lock (output) Assert.True(ended && child.ExitCode == 0 && !File.Exists(results), job + " did not end the process:\n" + output);
                    return programs;
                }
                finally
                {
                    foreach (Process p in left)
                        try { p.Kill(); p.WaitForExit(5000); } catch (InvalidOperationException) { }
                }
            }
        }

        [Fact]
        public void Close_PromptOkWithExit_EndsTheProcessAndKeepsChoice()
        {
            string config = Keep(H(35358));
            Assert.Equal(0, EndsProcess("prompt"));
            Assert.Equal(H(45946), LoadXml(config).DocumentElement[H(45908)].InnerText);
        }

        [Fact]
        public void TrayExit_FromTheTray_EndsTheProcess()
        {
            Assert.Equal(0, EndsProcess("tray"));
        }

        [Fact]
        public void Restart_StartsASecondCustomerInfoAndTheFirstEnds()
        {
            Assert.Equal(1, EndsProcess("restart"));
        }
    }
}
