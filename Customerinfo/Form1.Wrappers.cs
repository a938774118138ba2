/*
 * Thin static wrappers that each take their arguments as object, cast them to one framework or
 * program type and make a single call. They cover string joining, file and XML work, database
 * queries, timers, threads, stopwatches, cross-thread invocation and window layout, all behind
 * uniform object-typed signatures. NoInlining keeps every wrapper a separate call that the JIT
 * does not fold into its caller. No fields are kept: all state lives in the objects passed in. A
 * wrong runtime type therefore fails with InvalidCastException at the cast, and every other
 * exception from the wrapped call passes straight to the caller.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Customerinfo.Properties;
using Customerinfo.operateHelp;


namespace Customerinfo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each value is cast to string first, so a boxed int such as 5 throws
        /// InvalidCastException, while null counts as empty: ("a", null, "b", "c") gives "abc".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return (string)first + (string)second + (string)third + (string)fourth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// Returns true on every call, and AlwaysFalse below returns false on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// Lower-cases by the current culture's rules, and a null path throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerCase(object path)
        {
            return ((string)path).ToLower();
        }

        /// <summary>
        /// String equality is ordinal and case-sensitive, so "A.txt" and "a.txt" differ unless both
        /// pass through ToLowerCase first; two nulls compare equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second)
        {
            return (string)first + (string)second;
        }

        /// <summary>
        /// Returns false rather than throwing for a null, empty, malformed or inaccessible path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFileExists(object path)
        {
            return File.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            File.Delete((string)path);
        }

        /// <summary>
        /// Copies without overwrite, so an existing destination throws IOException; replacing a
        /// file means removing it first, for example through DeleteFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFile(object source, object destination)
        {
            File.Copy((string)source, (string)destination);
        }

        /// <summary>
        /// The interval must be above zero, or ArgumentOutOfRangeException is thrown; Tick handlers
        /// of this timer run on the window's own thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimerInterval(object timer, int interval)
        {
            ((System.Windows.Forms.Timer)timer).Interval = interval;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartTimer(object timer)
        {
            ((System.Windows.Forms.Timer)timer).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        /// <summary>
        /// A background thread does not keep the process alive after the foreground threads end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetThreadBackground(object thread, bool isBackground)
        {
            ((Thread)thread).IsBackground = isBackground;
        }

        /// <summary>
        /// A Thread can be started only once, and a second call on the same object throws
        /// ThreadStateException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartThread(object thread)
        {
            ((Thread)thread).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HideControl(object control)
        {
            ((Control)control).Hide();
        }

        /// <summary>
        /// Blocks until the form closes, then returns its DialogResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        /// <summary>
        /// Reads only from the reader's current position to the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadAllText(object reader)
        {
            return ((TextReader)reader).ReadToEnd();
        }

        /// <summary>
        /// For a TextReader, Close and Dispose both release the underlying reader, so one of
        /// CloseReader or DisposeReader is enough.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseReader(object reader)
        {
            ((TextReader)reader).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeReader(object reader)
        {
            ((TextReader)reader).Dispose();
        }

        /// <summary>
        /// The search is ordinal and case-sensitive; an empty part always yields true, and a null
        /// part throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringContains(object text, object part)
        {
            return ((string)text).Contains((string)part);
        }

        /// <summary>
        /// Returns a Match even when nothing matches, with Success set to false, so callers test
        /// Success rather than null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MatchPattern(object input, object pattern)
        {
            return Regex.Match((string)input, (string)pattern);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMatchGroups(object match)
        {
            return ((Match)match).Groups;
        }

        /// <summary>
        /// Index 0 is the whole match: for "(\d+)-(\d+)" on "12-34", index 2 gives "34". An index
        /// past the last group yields an unsuccessful, empty group instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupAt(object groups, int index)
        {
            return ((GroupCollection)groups)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadXmlFile(object document, object path)
        {
            ((XmlDocument)document).Load((string)path);
        }

        /// <summary>
        /// Returns the first child element with exactly this name, or null when there is none,
        /// which GetInnerXml would then reject with NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildNodeByName(object node, object name)
        {
            return ((XmlNode)node)[(string)name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInnerXml(object node)
        {
            return ((XmlNode)node).InnerXml;
        }

        /// <summary>
        /// Passes the three strings to DESFileClass.Encode in the same order and returns its result
        /// as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EncryptFileContent(object first, object second, object third)
        {
            return DESFileClass.Encode((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// The text is parsed as an XML fragment that replaces all the node's children, and
        /// malformed text throws XmlException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeInnerXml(object node, object xml)
        {
            ((XmlNode)node).InnerXml = (string)xml;
        }

        /// <summary>
        /// Edits made in memory reach disk only through this call, which overwrites any existing
        /// file at the path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveXmlFile(object document, object path)
        {
            ((XmlDocument)document).Save((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLogEntry(object message)
        {
            ClassFileLog.WriteLog((string)message);
        }

        /// <summary>
        /// The db argument must be a dbOperate, and GetTableRows expects the returned value to be a
        /// DataTable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RunQuery(object db, object sql)
        {
            return ((dbOperate)db).ExecuteQuery((string)sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// Rows are zero-based, so a valid index runs from 0 to GetCollectionCount(rows) - 1, and
        /// anything beyond throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        /// <summary>
        /// An unknown column throws ArgumentException, and a database NULL comes back as
        /// DBNull.Value, which ToIntValue and ToShortValue reject with InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, object column)
        {
            return ((DataRow)row)[(string)column];
        }

        /// <summary>
        /// The conversion is range-checked: 40000 throws OverflowException, and fractions round
        /// half to even, so 2.5 gives 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToShortValue(object value)
        {
            return Convert.ToInt16(value);
        }

        /// <summary>
        /// Parses text: null gives 0, "12a" throws FormatException, and a value past the int range
        /// throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseIntValue(object value)
        {
            return Convert.ToInt32((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int RunNonQuery(object db, object sql)
        {
            return ((dbOperate)db).ExecuteSql((string)sql);
        }

        /// <summary>
        /// DataRowCollection and DataColumnCollection both derive from InternalDataCollectionBase,
        /// so this counts a table's rows or columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSingleValue(object db, object sql)
        {
            return ((dbOperate)db).GetSingle((string)sql);
        }

        /// <summary>
        /// Unlike ParseIntValue, this accepts any convertible value such as a boxed decimal and
        /// rounds half to even: 3.5 gives 4, while 4.5 also gives 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToIntValue(object value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// string.Concat calls ToString on each value, so unlike ConcatTwo and ConcatFour it
        /// accepts numbers: ("Rows: ", 5, "") gives "Rows: 5".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// Runs the delegate on the thread that created the control's handle and blocks until it
        /// returns; args must match the delegate, which for ObjectCallback means a one-element
        /// array. InvokeWithArgs makes the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeOnControl(object control, object method, object args)
        {
            return ((Control)control).Invoke((Delegate)method, (object[])args);
        }

        /// <summary>
        /// Returns the slot the item was added at, which equals the count before adding: with two
        /// items present it returns 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddToList(object list, object item)
        {
            return ((ArrayList)list).Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((ArrayList)list).Count;
        }

        /// <summary>
        /// Hands the whole list over in one call and does not empty it, so the statements stay in
        /// it until ClearList runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunSqlTransaction(object db, object sqlList)
        {
            ((dbOperate)db).ExecuteSqlTran((ArrayList)sqlList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearList(object list)
        {
            ((ArrayList)list).Clear();
        }

        /// <summary>
        /// Start resumes without zeroing: running 300 ms, stopping, then running 200 ms more gives
        /// 500 from GetElapsedMilliseconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartStopwatch(object stopwatch)
        {
            ((Stopwatch)stopwatch).Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetElapsedMilliseconds(object stopwatch)
        {
            return ((Stopwatch)stopwatch).ElapsedMilliseconds;
        }

        /// <summary>
        /// Stop keeps the total, and only Reset zeroes it, which also stops the watch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopStopwatch(object stopwatch)
        {
            ((Stopwatch)stopwatch).Stop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetStopwatch(object stopwatch)
        {
            ((Stopwatch)stopwatch).Reset();
        }

        /// <summary>
        /// Only MarshalByValueComponent types such as DataTable pass this cast, while
        /// DisposeResource accepts any IDisposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object component)
        {
            ((MarshalByValueComponent)component).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        /// <summary>
        /// Closes the open forms, raising their FormClosing handlers, and returns to the caller
        /// instead of ending the current thread at once. Mono closes them on the calling thread, where
        /// the window's own loop never learns of it, so from the copy's thread it runs on the window's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExitApplication()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is Form1 && form.InvokeRequired)
                {
                    form.Invoke(new MethodInvoker(Application.Exit));
                    return;
                }
            }
            Application.Exit();
        }

        /// <summary>
        /// Throws IOException when the destination already exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFile(object source, object destination)
        {
            File.Move((string)source, (string)destination);
        }

        /// <summary>
        /// May return null when no new process was started.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName, object arguments)
        {
            return Process.Start((string)fileName, (string)arguments);
        }

        /// <summary>
        /// The name omits ".exe", and no match gives an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindProcessesByName(object processName)
        {
            return Process.GetProcessesByName((string)processName);
        }

        /// <summary>
        /// On the window's thread this freezes painting and input for the whole wait.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SleepThread(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ParseShortValue(object value)
        {
            return Convert.ToInt16((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopTimer(object timer)
        {
            ((System.Windows.Forms.Timer)timer).Stop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeWithArgs(object control, object method, object args)
        {
            return ((Control)control).Invoke((Delegate)method, (object[])args);
        }

        /// <summary>
        /// True off the thread that owns the control's handle, where Invoke is needed; NeedsInvoke
        /// reads the same property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsInvokeRequired(object control)
        {
            return ((Control)control).InvokeRequired;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool NeedsInvoke(object control)
        {
            return ((Control)control).InvokeRequired;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeResource(object resource)
        {
            ((IDisposable)resource).Dispose();
        }

        /// <summary>
        /// Can reach the protected Dispose(bool) from inside Form1, and passing true also disposes
        /// managed components.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing)
        {
            ((Form1)form).Dispose(disposing);
        }

        /// <summary>
        /// Must be matched by EndInitialization on the same component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialization(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// Suspensions nest by count, so each call needs a matching ResumeLayoutWithFlag before
        /// layout runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PauseLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        /// <summary>
        /// Returns what Resources.qoGcGvhM1j returns, as object, and SetPictureImage requires an
        /// Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject()
        {
            return Resources.qoGcGvhM1j();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureImage(object pictureBox, object image)
        {
            ((PictureBox)pictureBox).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object pictureBox, int tabIndex)
        {
            ((PictureBox)pictureBox).TabIndex = tabIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object pictureBox, bool tabStop)
        {
            ((PictureBox)pictureBox).TabStop = tabStop;
        }

        /// <summary>
        /// Each call adds one more subscription, so a handler added twice runs twice per tick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTimerTickHandler(object timer, object handler)
        {
            ((System.Windows.Forms.Timer)timer).Tick += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        /// <summary>
        /// The form scales its children by the ratio of the current font or DPI to these
        /// design-time dimensions unless AutoScaleMode is None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        /// <summary>
        /// Sets the area inside the borders and title bar, so the outer window is larger.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlChildren(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// A control that already has a parent is taken out of its old collection first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object form, FormBorderStyle style)
        {
            ((Form)form).FormBorderStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssignControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        /// <summary>
        /// A FormClosing handler can set e.Cancel to keep the form open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialization(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Passing false ends one suspension without laying out, and ApplyLayout then performs the
        /// layout pass once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutWithFlag(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Matches a method that takes one object, passed through Invoke as new object[] { value }.
        /// </summary>
        private delegate void ObjectCallback(object para);
    }
}
