using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using App.Security;
using Customerinfo.operateHelp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Customerinfo.Tests
{
    public class LoginTests
    {
        internal static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        internal static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        internal static string SettingsFile
        {
            get { return Application.StartupPath + CryptoUtil.DecryptString(35358); }
        }

        /// <summary>Starts the account-server stand-in on a free local port and points the program at it.</summary>
        internal static void UseAccountServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            AccountServer.Program.Start("http://127.0.0.1:" + port + "/");
            PublicData.Elrenix_ServerLoginURL = "http://127.0.0.1:" + port + "/CustomerWebService.asmx";
        }

        /// <summary>Opens the login window as the start does, with this vendor's own agent code (no agent logo file to decrypt).</summary>
        private static frmLogin OpenLogin()
        {
            PublicData.AgentInfo.AgentCode = CryptoUtil.DecryptString(32594);
            frmLogin login = new frmLogin();
            login.Show();
            Application.DoEvents();
            return login;
        }

        [Fact]
        public void StartLoadsTheConfigAndOpensTheLoginWindow()
        {
            bool seen = false;
            UiHost.Run(() =>
            {
                // The start shows message boxes where hidden data is missing (agent file, agent logo); close them as a user would.
                var earlier = Application.OpenForms.Cast<Form>().ToList();
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Except(earlier).ToList())
                    {
                        if (form is frmLogin && form.Visible)
                        {
                            seen = true;
                            closer.Stop();
                        }
                        form.Close();
                    }
                };
                closer.Start();
                UiHost.StartProgram();
            });
            Assert.True(seen, "the login window did not open");
            Assert.Equal(CryptoUtil.DecryptString(382), ConfigUtil.m_versionName);
            Assert.Equal("data.db", ConfigUtil.m_dataBaseName);
        }

        [Fact]
        public void LoginIsRefusedByTheAccountServerAndTheWindowTakesInputAgain()
        {
            UseAccountServer();
            UiHost.Run(() =>
            {
                frmLogin login = OpenLogin();
                Field<TextBox>(login, "userIdBox").Text = "tester";
                Field<TextBox>(login, "passwordBox").Text = "secret";
                Field<CheckBox>(login, "rememberPasswordBox").Checked = false;
                Call(login, "OnLoginClick", null, EventArgs.Empty);

                Panel refusal = Field<Panel>(login, "loginPanel2");
                Assert.True(UiHost.PumpUntil(() => refusal.Visible), "no refusal shown");
                Assert.Equal(AccountServer.Program.RefusalTip, Field<Label>(login, "statusLabel").Text);
                Assert.Equal(-3, Field<int>(login, "loginState"));
                Assert.True(Field<TextPicButton>(login, "loginButton").Visible);

                // "Back" restores the idle window, ready for another try.
                Call(login, "OnLoginClick", null, EventArgs.Empty);
                Assert.False(refusal.Visible);
                Assert.Equal(0, Field<int>(login, "loginState"));
                Assert.True(Field<Panel>(login, "bottomPanel").Visible);
                login.Close();
            });
        }

        [Fact]
        public void RegisterPageFillsTheLoginBoxes()
        {
            UiHost.Run(() =>
            {
                frmLogin login = OpenLogin();
                System.Windows.Forms.Timer finish = new System.Windows.Forms.Timer { Interval = 300 };
                finish.Tick += (s, e) =>
                {
                    frmUserReg register = Application.OpenForms.OfType<frmUserReg>().FirstOrDefault();
                    if (register == null) return;
                    finish.Stop();
                    register.regFinish("newuser", "newpass");
                };
                finish.Start();
                Call(login, "OnRegisterLinkClicked", null, null);
                Assert.Equal("newuser", Field<TextBox>(login, "userIdBox").Text);
                Assert.Equal("newpass", Field<TextBox>(login, "passwordBox").Text);
                Assert.True(Field<CheckBox>(login, "rememberPasswordBox").Checked);
                login.Close();
            });
        }

        [Fact]
        public void RememberedLoginSettingsAreWrittenAndReadBack()
        {
            File.Copy(Path.Combine(Application.StartupPath, "..", "..", "..", "..", "Customerinfo", "data", "Login.xml"), SettingsFile, true);
            string firstUse = PublicData.m_strFirstUse;
            UiHost.Run(() =>
            {
                PublicData.m_strFirstUse = "0";
                frmLogin login = OpenLogin();
                Field<TextBox>(login, "userIdBox").Text = "tester";
                Field<CheckBox>(login, "rememberPasswordBox").Checked = false;
                Call(login, "SaveRememberedSettings");
                login.Close();

                XmlDocument saved = new XmlDocument();
                saved.Load(SettingsFile);
                Assert.Equal("", saved["Login"]["TUserID"].InnerText);
                Assert.Equal(CryptoUtil.DecryptString(45932), saved["Login"]["CAutoLogin"].InnerText);
                Assert.Equal(CryptoUtil.DecryptString(38806), saved["Login"][CryptoUtil.DecryptString(48554)].InnerText);

                // On the first use the next window ticks "remember password" from these settings.
                frmLogin again = OpenLogin();
                Assert.True(Field<CheckBox>(again, "rememberPasswordBox").Checked);
                Assert.Equal("", Field<TextBox>(again, "userIdBox").Text);
                again.Close();
            });
            PublicData.m_strFirstUse = firstUse;
        }
    }
}
