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
    /// <summary>
    /// Form1, the data-copy window the start opens on its third edition branch, on the files shipped beside the program (its data file,
    /// destination and template: the empty data.db each), run from the program's folder as the README starts it.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        private readonly string workingFolder = Directory.GetCurrentDirectory();

        public Form1Tests()
        {
            Directory.SetCurrentDirectory(Application.StartupPath);
            ConfigUtil.m_dataBaseName = "data.db";
        }

        /// <summary>Removes what the runs leave: the reset's copy of the data file and the handover's marker.</summary>
        public void Dispose()
        {
            File.Delete(Token(17694));
            File.Delete(Token(32362));
            Directory.SetCurrentDirectory(workingFolder);
        }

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

        // The files the reset works on: the destination and its template at the program's path, the data file in the working folder.
        private static string Destination { get { return Application.StartupPath + Token(94) + ConfigUtil.m_dataBaseName + Token(360); } }
        private static string Template { get { return Application.StartupPath + Token(94) + ConfigUtil.m_dataBaseName + Token(444); } }
        private static string DataFile { get { return ConfigUtil.m_dataBaseName + Token(402); } }

        [Fact]
        public void StartedAsTheReadmeSaysItShowsTheSplashTriesGivesUpAndEnds()
        {
            // The README's steps: edition _480 in the product config, the marker _52782 placed, _32362 absent.
            string config = Path.Combine(Application.StartupPath, Token(34826) + ".xml");
            string shipped = File.ReadAllText(config);
            File.WriteAllText(config, shipped.Replace("<软件简称>" + Token(382) + "<", "<软件简称>" + Token(480) + "<"));
            File.WriteAllText(Token(52782), "");
            byte[] data = File.ReadAllBytes(DataFile);
            bool splash = false;
            var messages = new System.Collections.Generic.List<string>();
            try
            {
                UiHost.Run(() =>
                {
                    // Closes the message boxes as a user would: the start's agent-file box, and Form1's last one (on its copy thread).
                    var earlier = Application.OpenForms.Cast<Form>().ToList();
                    Timer closer = new Timer { Interval = 100 };
                    closer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Except(earlier).ToList())
                        {
                            if (form is Form1)
                            {
                                splash |= form.Visible && Field<Label>(form, "statusLabel").Text == "v1.30";
                                continue;
                            }
                            FieldInfo text = form.GetType().GetField("msgbox_text", Any);
                            if (text != null && !messages.Contains((string)text.GetValue(form)))
                                messages.Add((string)text.GetValue(form));
                            form.BeginInvoke(new MethodInvoker(form.Close));
                        }
                    };
                    closer.Start();
                    UiHost.StartProgram();
                    closer.Stop();
                });
            }
            finally
            {
                File.WriteAllText(config, shipped);
                File.Delete(Token(52782));
            }
            Assert.True(splash, "no splash shown");
            // The copy's connection strings are hidden: every try fails, after the fourth it shows its message and ends the program.
            Assert.Contains(Token(8578), messages);
            // Each failed try reset the destination from its template and kept the data file.
            Assert.Equal(File.ReadAllBytes(Template), File.ReadAllBytes(Destination));
            Assert.Equal(data, File.ReadAllBytes(DataFile));
            Assert.False(File.Exists(Token(32362)));
        }

        [Fact]
        public void HandoverWaitsForTheCopyThenMarksTheStartAndOpensTheLogin()
        {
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
            // The next start finds this marker (a copy of the data file) and goes to the login window instead of Form1.
            Assert.Equal(File.ReadAllBytes(DataFile), File.ReadAllBytes(Token(32362)));
        }

        [Fact]
        public void ResetRestoresTheDestinationAndKeepsTheDataFileWhenItsToolCannotStart()
        {
            byte[] data = File.ReadAllBytes(DataFile);
            File.WriteAllText(Destination, "used");
            UiHost.Run(() => Call(new Form1(), "ResetEnvironment"));
            Assert.Equal(File.ReadAllBytes(Template), File.ReadAllBytes(Destination));
            Assert.Equal(data, File.ReadAllBytes(DataFile));
            Assert.Equal(data, File.ReadAllBytes(Token(17694)));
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
