using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Security;
using Customerinfo.operateHelp;
using Xunit;

namespace Customerinfo.Tests
{
    /// <summary>Form1, the data-copy window the start opens on its third edition branch (created directly, as Main does behind its gate).</summary>
    public class Form1Tests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        private static T Field<T>(object target, string name)
        {
            return (T)typeof(Form1).GetField(name, Any).GetValue(target);
        }

        private static void SetField(object target, string name, object value)
        {
            typeof(Form1).GetField(name, Any).SetValue(target, value);
        }

        private static object Call(object target, string name, params object[] args)
        {
            try
            {
                return typeof(Form1).GetMethod(name, Any).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        private static string Token(int id)
        {
            return CryptoUtil.DecryptString(id);
        }

        // The files the reset works on: the destination and its template beside the program, the data file and its backup in the working folder.
        private static string Destination { get { return Application.StartupPath + Token(94) + ConfigUtil.m_dataBaseName + Token(360); } }
        private static string Template { get { return Application.StartupPath + Token(94) + ConfigUtil.m_dataBaseName + Token(444); } }
        private static string DataFile { get { return ConfigUtil.m_dataBaseName + Token(402); } }

        private static void PrepareFiles()
        {
            ConfigUtil.m_dataBaseName = "f1db";
            File.WriteAllText(Template, "template");
            File.WriteAllText(Destination, "used");
            File.WriteAllText(DataFile, "data");
            File.Delete(Token(17694));
            File.Delete(Token(32362));
        }

        private static void RemoveFiles()
        {
            foreach (string file in new[] { Template, Destination, DataFile, Token(17694), Token(32362) })
                File.Delete(file);
        }

        [Fact]
        public void StartShowsTheSplashAndRunsTheCopyUntilItGivesUpAtTheConnection()
        {
            PrepareFiles();
            string message = null;
            UiHost.Run(() =>
            {
                var earlier = Application.OpenForms.Cast<Form>().ToList();
                Form1 form = new Form1();
                form.Show();
                Assert.Equal("v1.30", Field<Label>(form, "statusLabel").Text);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.True(Field<Timer>(form, "splashTimer").Enabled);

                // The copy runs on its own thread; the connection strings are hidden, so every try fails, and after the
                // fourth the copy shows its message (on that thread) and ends the program.
                Form box = null;
                Assert.True(UiHost.PumpUntil(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1) && !earlier.Contains(f))) != null), "no message shown");
                message = (string)box.GetType().GetField("msgbox_text", Any).GetValue(box);
                box.Invoke(new MethodInvoker(box.Close));
                Assert.True(UiHost.PumpUntil(() => form.IsDisposed || !form.Visible), "the program did not end");
                Assert.Equal(4, Field<int>(form, "retryCount"));
                Assert.False(Field<bool>(form, "IsFinished"));
            });
            Assert.Equal(Token(8578), message);
            // Each failed try reset the destination from its template and kept the data file.
            Assert.Equal("template", File.ReadAllText(Destination));
            Assert.Equal("data", File.ReadAllText(DataFile));
            RemoveFiles();
        }

        [Fact]
        public void HandoverWaitsForTheCopyThenMarksTheStartAndOpensTheLogin()
        {
            PrepareFiles();
            string edition = ConfigUtil.m_versionName;
            ConfigUtil.m_versionName = Token(480);
            PublicData.AgentInfo.AgentCode = Token(32594);
            bool loginShown = false;
            UiHost.Run(() =>
            {
                // Not shown, so its copy does not start; the timer runs as the load handler starts it.
                Form1 form = new Form1();
                IntPtr handle = form.Handle;
                Timer timer = Field<Timer>(form, "splashTimer");
                timer.Start();

                Call(form, "OnSplashTimerTick", timer, EventArgs.Empty);
                Assert.True(timer.Enabled);
                Assert.False(File.Exists(Token(32362)));

                SetField(form, "IsFinished", true);
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        loginShown |= open is frmLogin && open.Visible;
                        open.Close();
                    }
                };
                closer.Start();
                Call(form, "OnSplashTimerTick", timer, EventArgs.Empty);
                closer.Stop();
                Assert.False(timer.Enabled);
                form.Close();
            });
            ConfigUtil.m_versionName = edition;
            Assert.True(loginShown);
            // The next start finds this marker and goes to the login window instead of Form1.
            Assert.Equal("data", File.ReadAllText(Token(32362)));
            RemoveFiles();
        }

        [Fact]
        public void ResetRestoresTheDestinationAndKeepsTheDataFileWhenItsToolCannotStart()
        {
            PrepareFiles();
            UiHost.Run(() => Call(new Form1(), "ResetEnvironment"));
            Assert.Equal("template", File.ReadAllText(Destination));
            Assert.Equal("data", File.ReadAllText(DataFile));
            Assert.Equal("data", File.ReadAllText(Token(17694)));
            RemoveFiles();
        }

        private static DataTable CustomerRows(params string[] names)
        {
            int[] keys = (int[])typeof(Form1).GetField("CustomerColumnKeys", Any).GetValue(null);
            DataTable table = new DataTable();
            foreach (int key in keys)
                table.Columns.Add(Token(key));
            foreach (string name in names)
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < keys.Length; i++)
                    row[i] = i == 0 ? "7" : name;
                table.Rows.Add(row);
            }
            return table;
        }

        [Fact]
        public void RowValuesParseTheIdAndDoubleQuotes()
        {
            UiHost.Run(() =>
            {
                object[] values = (object[])Call(new Form1(), "BuildRowValues", CustomerRows("O'Neil"), 0);
                Assert.Equal(41, values.Length);
                Assert.Equal(7, values[0]);
                Assert.Equal("O''Neil", values[1]);
                Assert.Equal("O''Neil", values[35]);
                Assert.Null(values[36]);
            });
        }

        [Fact]
        public void BatchesOf500AreFollowedByOneLastPartialBatch()
        {
            DataTable rows = CustomerRows(Enumerable.Repeat("x", 1001).ToArray());
            System.Collections.ArrayList pending = new System.Collections.ArrayList { "sql" };
            Assert.False((bool)Call(null, "IsLastPartialBatch", rows, pending, 0));
            Assert.True((bool)Call(null, "IsLastPartialBatch", rows, pending, 1000));
            pending.Clear();
            Assert.False((bool)Call(null, "IsLastPartialBatch", CustomerRows(Enumerable.Repeat("x", 1000).ToArray()), pending, 999));
        }

        [Fact]
        public void InsertArgumentsEscapeEachColumnAndEndWithThreeZeros()
        {
            int[] columns = { 20310, 20330 };
            DataTable table = new DataTable();
            table.Columns.Add(Token(20294));
            table.Columns.Add(Token(20310));
            table.Columns.Add(Token(20330));
            table.Rows.Add("12", "a'b", "c");
            UiHost.Run(() =>
            {
                object[] args = (object[])Call(new Form1(), "BuildInsertArgs", table.Rows[0], 20294, columns);
                Assert.Equal(new object[] { 12, "a''b", "c", 0, 0, 0 }, args);
            });
        }
    }
}
