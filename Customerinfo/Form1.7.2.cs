/*
 * Runs a borderless splash window: a 5000 ms timer waits for a completion flag, then shows a
 * database-related message chosen by the configured version name and login stage, hides the splash
 * and opens the login form modally. The remaining members are static wrappers that each cast their
 * object arguments to strings, controls, timers, readers, XML nodes, data tables or database
 * helpers and forward exactly one call, so a wrong argument type fails with InvalidCastException
 * inside the wrapper.
 */
using System;
using System.Windows.Forms;

using Customerinfo.operateHelp;

namespace Customerinfo
{
    /// <summary>
    /// 第一个启动窗体
    /// </summary>
    public partial class Form1
    {
        /// <summary>
        ///     定时事件
        /// </summary>
        private void OnSplashTimerTick(object sender, EventArgs e)
        {
            // Each tick before isFinished becomes true leaves the timer running, so this check
            // repeats every 5000 ms until the flag is set.
            if (!this.isFinished)
            {
                return;
            }

            // The timer must stop before the modal dialog below, because ShowDialog pumps messages
            // and a still-running timer would raise Tick again, re-entering this handler.
            StopTimer(this.splashTimer);

            // The version name is lowercased first and TextEquals is an ordinal comparison, so a
            // table string containing uppercase letters could never match here.
            if (TextEquals(ToLowerText(ConfigUtil.m_versionName), LookupString(382)))
            {
                // For this version only login stages 2 and 4 produce a message; any other stage
                // goes straight on to hiding the splash.
                if (this.loginStage == 2)
                {
                    // The message text is the database name with a table string appended, and the
                    // caption is another table string.
                    ShowMessage(ConcatTwo(ConfigUtil.m_dataBaseName, LookupString(402)), LookupString(32294));
                }
                else if (this.loginStage == 4)
                {
                    ShowMessage(LookupString(414), LookupString(32294));
                }
            }
            else if (TextEquals(ToLowerText(ConfigUtil.m_versionName), LookupString(460)))
            {
                ShowMessage(ConcatTwo(ConfigUtil.m_dataBaseName, LookupString(402)), LookupString(32324));
            }
            else if (TextEquals(ToLowerText(ConfigUtil.m_versionName), LookupString(480)))
            {
                ShowMessage(ConcatTwo(ConfigUtil.m_dataBaseName, LookupString(402)), LookupString(32362));
            }

            // RunStartupCheck is wrapped in a LabelUpdater delegate and passed to InvokeUpdater
            // with a single empty-string argument, which RunStartupCheck ignores.
            LabelUpdater updater = new LabelUpdater(this.RunStartupCheck);
            InvokeUpdater(this, updater, new object[] { "" });

            // ShowDialog blocks this tick handler until the login form closes, so the hidden
            // splash stays alive behind it.
            frmLogin login = new frmLogin();
            ShowFormDialog(login);
        }

        private void RunStartupCheck(object o)
        {
            // Skips hiding when the form is already being disposed.
            if (IsFormDisposing(this))
            {
                return;
            }

            HideControl(this);
        }

        private void ShowStatus(object o)
        {
            // Guards against setting text on a label that has already been torn down when a status
            // update arrives late.
            if (IsControlDisposed(this.statusLabel))
            {
                return;
            }

            SetControlText(this.statusLabel, o.ToString());
        }

        private void OnFormClosingHandler(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        ///     清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                // Disposing the container also disposes splashTimer, because the timer was created
                // with this container as its owner.
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     设计器支持所需的方法 - 不要
        ///     使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.splashTimer = new System.Windows.Forms.Timer(this.components);
            this.statusLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoPictureBox.Image = global::Customerinfo.Properties.Resources.UnlockImg;
            this.logoPictureBox.Location = new System.Drawing.Point(0, 0);
            this.logoPictureBox.Name = "pictureBox1";
            this.logoPictureBox.Size = new System.Drawing.Size(377, 262);
            this.logoPictureBox.TabIndex = 0;
            this.logoPictureBox.TabStop = false;
            this.splashTimer.Interval = 5000;
            this.splashTimer.Tick += new System.EventHandler(this.OnSplashTimerTick);
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(284, 204);
            this.statusLabel.Name = "label1";
            this.statusLabel.Size = new System.Drawing.Size(23, 12);
            this.statusLabel.TabIndex = 1;
            this.statusLabel.Text = "v1.30";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(377, 262);
            base.Controls.Add(this.statusLabel);
            base.Controls.Add(this.logoPictureBox);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.Name = "SplashForm";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashForm";
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosingHandler);
            base.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Looks up a string by numeric id in the external string table.
        /// </summary>
        internal static object LookupString(int id)
        {
            return global::Resources2.StringTable.GetString(id);
        }

        internal static object GetStartupPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }

        /// <summary>
        /// Uses the single-argument EndsWith, which compares by the current culture rather than
        /// ordinally.
        /// </summary>
        internal static bool TextEndsWith(object text, object value) => ((string)text).EndsWith((string)value);

        internal static int GetTextLength(object text) => ((string)text).Length;

        /// <summary>
        /// Substring throws ArgumentOutOfRangeException when start plus length exceeds the text
        /// length, for example start 3 and length 5 on a six-character string.
        /// </summary>
        internal static object GetSubstring(object text, int start, int length) => ((string)text).Substring(start, length);

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object FormatText(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        internal static object FormatWithArray(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static void SetControlText(object control, object text) => ((System.Windows.Forms.Control)control).Text = (string)text;

        /// <summary>
        /// ToLower uses the current culture's casing rules.
        /// </summary>
        internal static object ToLowerText(object text) => ((string)text).ToLower();

        internal static bool TextEquals(object first, object second)
        {
            // String == is an ordinal comparison and treats two nulls as equal.
            return (string)first == (string)second;
        }

        internal static object ConcatTwo(object first, object second)
        {
            // A null string is concatenated as empty.
            return string.Concat((string)first, (string)second);
        }

        internal static bool FileExists(object path)
        {
            // File.Exists returns false instead of throwing for a null or malformed path.
            return System.IO.File.Exists((string)path);
        }

        internal static void DeleteFile(object path)
        {
            // File.Delete does not throw when the file is absent.
            System.IO.File.Delete((string)path);
        }

        internal static void CopyFile(object source, object destination)
        {
            // Copy does not overwrite and throws IOException if the destination already exists.
            System.IO.File.Copy((string)source, (string)destination);
        }

        internal static void SetTimerInterval(object timer, int interval) => ((System.Windows.Forms.Timer)timer).Interval = interval;

        internal static void StartTimer(object timer) => ((System.Windows.Forms.Timer)timer).Start();

        internal static void SetControlVisible(object control, bool visible) => ((System.Windows.Forms.Control)control).Visible = visible;

        internal static void SetThreadBackground(object thread, bool background) => ((System.Threading.Thread)thread).IsBackground = background;

        internal static void StartThread(object thread) => ((System.Threading.Thread)thread).Start();

        internal static void HideControl(object control) => ((System.Windows.Forms.Control)control).Hide();

        /// <summary>
        /// Returns only after the shown form has closed.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object form) => ((System.Windows.Forms.Form)form).ShowDialog();

        internal static object ReadAllText(object reader) => ((System.IO.TextReader)reader).ReadToEnd();

        internal static void CloseReader(object reader) => ((System.IO.TextReader)reader).Close();

        internal static void DisposeReader(object reader) => ((System.IO.TextReader)reader).Dispose();

        internal static bool TextContains(object text, object value) => ((string)text).Contains((string)value);

        internal static object RegexMatch(object input, object pattern)
        {
            return System.Text.RegularExpressions.Regex.Match((string)input, (string)pattern);
        }

        internal static object GetMatchGroups(object match) => ((System.Text.RegularExpressions.Match)match).Groups;

        internal static object GetGroupAt(object groups, int index) => ((System.Text.RegularExpressions.GroupCollection)groups)[index];

        internal static void LoadXmlDocument(object document, object path) => ((System.Xml.XmlDocument)document).Load((string)path);

        /// <summary>
        /// The XmlNode string indexer returns the first child element with this name, not an
        /// attribute, or null if there is none.
        /// </summary>
        internal static object GetXmlAttribute(object node, object name) => ((System.Xml.XmlNode)node)[(string)name];

        internal static object GetInnerXml(object node) => ((System.Xml.XmlNode)node).InnerXml;

        internal static object EncodeDes(object text, object key, object iv)
        {
            return Customerinfo.operateHelp.DESFileClass.Encode((string)text, (string)key, (string)iv);
        }

        internal static void SetInnerXml(object node, object xml) => ((System.Xml.XmlNode)node).InnerXml = (string)xml;

        internal static void SaveXmlDocument(object document, object path) => ((System.Xml.XmlDocument)document).Save((string)path);

        internal static object GetExceptionMessage(object exception) => ((System.Exception)exception).Message;

        internal static void WriteLog(object message)
        {
            Customerinfo.operateHelp.ClassFileLog.WriteLog((string)message);
        }

        internal static object ExecuteQuery2(object database, object sql) => ((Customerinfo.operateHelp.dbOperate)database).ExecuteQuery((string)sql);

        internal static object GetRows(object table) => ((System.Data.DataTable)table).Rows;

        internal static object GetRowAt(object rows, int index) => ((System.Data.DataRowCollection)rows)[index];

        internal static object GetRowValue(object row, object column) => ((System.Data.DataRow)row)[(string)column];

        internal static short ToInt16(object value)
        {
            // Convert.ToInt16 throws OverflowException outside -32768 to 32767; for example, 40000
            // fails.
            return System.Convert.ToInt16(value);
        }

        internal static int ParseInt(object text)
        {
            // Convert.ToInt32 on a null string returns 0 instead of throwing.
            return System.Convert.ToInt32((string)text);
        }

        internal static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }

        internal static int ExecuteSql2(object database, object sql) => ((Customerinfo.operateHelp.dbOperate)database).ExecuteSql((string)sql);

        internal static int GetCollectionCount(object collection) => ((System.Data.InternalDataCollectionBase)collection).Count;

        internal static object GetSingle2(object database, object sql) => ((Customerinfo.operateHelp.dbOperate)database).GetSingle((string)sql);

        internal static int ToInt32(object value)
        {
            return System.Convert.ToInt32(value);
        }

        internal static object ConcatObjects(object first, object second, object third)
        {
            // The object overload turns null arguments into empty text and calls ToString on the
            // others.
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// Control.Invoke runs the delegate on the thread that owns the control's handle and waits
        /// for it to finish.
        /// </summary>
        internal static object InvokeOnControl(object control, object method, object args) => ((System.Windows.Forms.Control)control).Invoke((System.Delegate)method, (object[])args);

        /// <summary>
        /// ArrayList.Add returns the index at which the item was stored.
        /// </summary>
        internal static int AddToList(object list, object item) => ((System.Collections.ArrayList)list).Add(item);

        internal static int GetListCount(object list) => ((System.Collections.ArrayList)list).Count;

        /// <summary>
        /// Hands the whole list of statements to a single ExecuteSqlTran call.
        /// </summary>
        internal static void ExecuteSqlTran2(object database, object sqlList) => ((Customerinfo.operateHelp.dbOperate)database).ExecuteSqlTran((System.Collections.ArrayList)sqlList);

        internal static void ClearList(object list) => ((System.Collections.ArrayList)list).Clear();

        internal static void StartStopwatch(object stopwatch) => ((System.Diagnostics.Stopwatch)stopwatch).Start();

        /// <summary>
        /// The elapsed value keeps growing while the stopwatch runs, so reading it before
        /// StopStopwatch gives a running total.
        /// </summary>
        internal static long GetElapsedMilliseconds(object stopwatch) => ((System.Diagnostics.Stopwatch)stopwatch).ElapsedMilliseconds;

        internal static void StopStopwatch(object stopwatch) => ((System.Diagnostics.Stopwatch)stopwatch).Stop();
    }
}
