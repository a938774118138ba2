/*
 * Static adapters that take loosely typed object arguments, cast each to a concrete WinForms,
 * threading, XML, ADO.NET, string or application type, and forward to a single member of it.
 * Callers pass controls, rows, nodes, threads and similar values as object and get object back, so
 * the only type check is the cast inside each adapter: a wrong type raises InvalidCastException,
 * and a null receiver for an instance member raises NullReferenceException. The adapters share no
 * state. Any call order, such as MoveNext before Current or SuspendLayout before ResumeLayout,
 * comes from the wrapped API and is the caller's responsibility.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Xml;
using BasicInfo;
using Customerinfo.operateHelp;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System.Threading;

namespace Customerinfo.SearchMng
{
    public partial class frmDeduplicateInfo : FormBase
    {
        /// <summary>
        /// Passes the integer straight to CryptoUtil.DecryptString and returns its result boxed as
        /// object, so callers must cast it back to DecryptString's return type.
        /// </summary>
        internal static object GetBoxedInt(int id)
        {
            return App.Security.CryptoUtil.DecryptString(id);
        }

        internal static void SetControlTextValue(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        /// <summary>
        /// FromArgb with three components yields a fully opaque color (alpha 255). Any component
        /// outside 0..255 throws ArgumentException.
        /// </summary>
        internal static Color MakeColorFromArgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void SetRadioChecked(object radio, bool value)
        {
            ((RadioButton)radio).Checked = value;
        }

        /// <summary>
        /// Returns the resource accessor's value untyped. The concrete type is whatever the
        /// resource accessor produces, and callers cast it when they pass it on.
        /// </summary>
        internal static object GetResourceItemA()
        {
            return Properties.Resources.z6k7Ac5gNU();
        }

        internal static void SetControlBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        internal static void SetFormClientSize2(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so ("a", null, "b") gives "ab" rather
        /// than throwing.
        /// </summary>
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Only the top-level Message is returned; the stack trace and inner exceptions are
        /// dropped.
        /// </summary>
        internal static object GetExceptionMessage2(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static object ConcatTwoStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// The cast runs before logging, so a non-string message throws InvalidCastException and
        /// nothing is written.
        /// </summary>
        internal static void WriteFileLog(object message)
        {
            ClassFileLog.WriteLog((string)message);
        }

        internal static bool GetCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, so callers must handle -1 before using it
        /// as an index.
        /// </summary>
        internal static int GetListSelectedIndex(object list)
        {
            return ((ListControl)list).SelectedIndex;
        }

        /// <summary>
        /// The argument must really be a string[]. An object[] holding strings fails the cast even
        /// though its items are strings.
        /// </summary>
        internal static object ConcatStringArray(object values)
        {
            return string.Concat((string[])values);
        }

        /// <summary>
        /// Forwards the name/value pair unchanged to UpLoadConfigHelp.addBehaviors.
        /// </summary>
        internal static void AddUpLoadBehavior(object name, object value)
        {
            UpLoadConfigHelp.addBehaviors((string)name, (string)value);
        }

        internal static object GetResourceItemB()
        {
            return Properties.Resources.xAe7cWhH8O();
        }

        internal static void CloseForm2(object form)
        {
            ((Form)form).Close();
        }

        /// <summary>
        /// Returns true when the caller is on a thread other than the one that created the
        /// control's handle. Callers use this to decide whether to route through
        /// InvokeControlDelegate.
        /// </summary>
        internal static bool GetInvokeRequired(object control)
        {
            return ((Control)control).InvokeRequired;
        }

        internal static void SetControlEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }

        /// <summary>
        /// Invoke runs the delegate synchronously on the control's owning thread and blocks until
        /// it returns. The args array supplies the delegate's parameters and must match its
        /// signature in count and type.
        /// </summary>
        internal static object InvokeControlDelegate(object control, object method, object args)
        {
            return ((Control)control).Invoke((Delegate)method, (object[])args);
        }

        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        /// <summary>
        /// Reads the same Width property as GetControlWidth.
        /// </summary>
        internal static int GetControlWidthB(object control)
        {
            return ((Control)control).Width;
        }

        internal static void SetControlWidth(object control, int width)
        {
            ((Control)control).Width = width;
        }

        /// <summary>
        /// Reads the same Height property as GetControlHeight.
        /// </summary>
        internal static int GetControlHeightB(object control)
        {
            return ((Control)control).Height;
        }

        internal static void SetControlHeight(object control, int height)
        {
            ((Control)control).Height = height;
        }

        /// <summary>
        /// SelectedValue is null when nothing is selected or no ValueMember is bound, so callers
        /// must check before converting it.
        /// </summary>
        internal static object GetListSelectedValue(object list)
        {
            return ((ListControl)list).SelectedValue;
        }

        /// <summary>
        /// Background threads do not keep the process alive after the last foreground thread ends.
        /// This setting only takes effect if it is applied before StartThread.
        /// </summary>
        internal static void SetThreadIsBackground(object thread, bool value)
        {
            ((Thread)thread).IsBackground = value;
        }

        /// <summary>
        /// A Thread can be started once; a second Start throws ThreadStateException.
        /// </summary>
        internal static void StartThread(object thread)
        {
            ((Thread)thread).Start();
        }

        internal static DialogResult ShowMessageBox2(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// Forwards the task tree and both integers to CommonOperateClass.LoadSearchTask and
        /// returns its result untyped.
        /// </summary>
        internal static object RunSearchTaskLoad(object operate, object taskList, int first, int second)
        {
            return ((CommonOperateClass)operate).LoadSearchTask((UTaskList)taskList, first, second);
        }

        internal static object GetStartupPath2()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// EndsWith(string) compares using the current culture, not ordinally.
        /// </summary>
        internal static bool StringEndsWith(object text, object value)
        {
            return ((string)text).EndsWith((string)value);
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when start plus length exceeds the string length. For
        /// example, ("abcdef", 2, 3) gives "cde", but ("abcdef", 4, 3) throws.
        /// </summary>
        internal static object GetSubstring(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        internal static void LoadXmlFile(object document, object path)
        {
            ((XmlDocument)document).Load((string)path);
        }

        /// <summary>
        /// The XmlNode string indexer returns the first child element with that name, not an
        /// attribute. It returns null when there is no such child.
        /// </summary>
        internal static object GetXmlAttribute(object node, object name)
        {
            return ((XmlNode)node)[(string)name];
        }

        internal static object GetXmlInnerText(object node)
        {
            return ((XmlNode)node).InnerText;
        }

        /// <summary>
        /// ToLower uses the current culture's casing rules.
        /// </summary>
        internal static object ToLowerString(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// String equality here is ordinal and case-sensitive, and two nulls compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        /// <summary>
        /// Convert.ToInt16 returns 0 for a null string. It throws FormatException for non-numeric
        /// text and OverflowException outside -32768..32767, so "40000" fails.
        /// </summary>
        internal static short ParseShortFromString(object text)
        {
            return Convert.ToInt16((string)text);
        }

        /// <summary>
        /// Setting -1 clears the selection; any other value outside the item range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetListSelectedIndex(object list, int index)
        {
            ((ListControl)list).SelectedIndex = index;
        }

        internal static void SetXmlInnerText(object node, object text)
        {
            ((XmlNode)node).InnerText = (string)text;
        }

        internal static void SaveXmlFile(object document, object path)
        {
            ((XmlDocument)document).Save((string)path);
        }

        internal static object GetTaskNodes(object taskList)
        {
            return ((UTaskList)taskList).Nodes;
        }

        /// <summary>
        /// Pairs with MoveEnumeratorNext, GetEnumeratorCurrent and DisposeObject2: call MoveNext
        /// first, read Current only after it returns true, and dispose the enumerator when done.
        /// </summary>
        internal static object GetArrangedControlsEnumerator(object collection)
        {
            return ((ArrangedElementCollection)collection).GetEnumerator();
        }

        /// <summary>
        /// Current is only meaningful after a MoveNext call that returned true.
        /// </summary>
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static void SetTaskNodeCheckStatus(object node, bool value)
        {
            ((UTaskNode)node).SetCheckStatus(value);
        }

        /// <summary>
        /// Returns false once the collection is exhausted, and the loop must stop there.
        /// </summary>
        internal static bool MoveEnumeratorNext(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject2(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static bool GetTaskNodeCheckStatus(object node)
        {
            return ((UTaskNode)node).GetCheckStatus();
        }

        internal static int GetTaskNodeRootId(object node)
        {
            return ((UTaskNode)node).GetRootTaskID();
        }

        /// <summary>
        /// Returns -1 when the character is absent. For example, ("a.b.c", '.') gives 3.
        /// </summary>
        internal static int GetLastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        internal static object GetSingleRecord(object db, object sql)
        {
            return ((dbOperate)db).GetSingle((string)sql);
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for null but throws InvalidCastException for DBNull.Value,
        /// which a single-value query can return for a NULL column.
        /// </summary>
        internal static int ConvertToInt(object value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// The format may only use {0}; a higher placeholder throws FormatException because only
        /// one argument is supplied.
        /// </summary>
        internal static object FormatString(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// An index at or beyond the row count throws IndexOutOfRangeException.
        /// </summary>
        internal static object GetRowByIndex(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        /// <summary>
        /// A column name not in the table throws ArgumentException. The value may be DBNull.Value
        /// rather than null.
        /// </summary>
        internal static object GetRowValueByName(object row, object columnName)
        {
            return ((DataRow)row)[(string)columnName];
        }

        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        /// <summary>
        /// Database NULLs come back as DBNull.Value, which the string-casting helpers here will
        /// reject.
        /// </summary>
        internal static object GetRowValueByIndex(object row, int index)
        {
            return ((DataRow)row)[index];
        }

        internal static bool AreStringsNotEqual(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static void SetRowValueByIndex(object row, int index, object value)
        {
            ((DataRow)row)[index] = value;
        }

        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        internal static object GetColumnByIndex(object columns, int index)
        {
            return ((DataColumnCollection)columns)[index];
        }

        /// <summary>
        /// Caption falls back to ColumnName when no caption has been set.
        /// </summary>
        internal static object GetColumnCaption(object column)
        {
            return ((DataColumn)column).Caption;
        }

        internal static int ExecuteSqlCommand(object db, object sql)
        {
            return ((dbOperate)db).ExecuteSql((string)sql);
        }

        /// <summary>
        /// DataRowCollection and DataColumnCollection both derive from InternalDataCollectionBase,
        /// so this counts either one.
        /// </summary>
        internal static int GetInternalCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        /// <summary>
        /// This object overload calls ToString on each argument and treats null as empty, so (1,
        /// "-", 2) gives "1-2".
        /// </summary>
        internal static object ConcatThreeObjects(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// Forwards both integers to BusinessUtil.GetPageCount and returns its result unchanged.
        /// </summary>
        internal static int GetPageCountValue(int count, int pageCount)
        {
            return BusinessUtil.GetPageCount(count, pageCount);
        }

        internal static object GetQueryString()
        {
            return ConfigUtil.getQueryStr();
        }

        internal static object FormatThreeArgs(object format, object first, object second)
        {
            return string.Format((string)format, first, second);
        }

        internal static object FormatFourArgs(object format, object first, object second, object third)
        {
            return string.Format((string)format, first, second, third);
        }

        internal static object ExecuteQueryCommand(object db, object sql)
        {
            return ((dbOperate)db).ExecuteQuery((string)sql);
        }

        internal static void DisposeMarshalComponent(object component)
        {
            ((MarshalByValueComponent)component).Dispose();
        }

        /// <summary>
        /// The arguments must arrive as an actual object[]. The format's highest placeholder must
        /// be below the array length, or string.Format throws FormatException.
        /// </summary>
        internal static object FormatWithArray(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        /// <summary>
        /// As with ConvertToInt, null gives 0 while DBNull.Value throws InvalidCastException.
        /// Values outside the short range throw OverflowException.
        /// </summary>
        internal static short ConvertToShort(object value)
        {
            return Convert.ToInt16(value);
        }

        internal static object ConcatObjectArray(object values)
        {
            return string.Concat((object[])values);
        }

        /// <summary>
        /// IsAlive is true from Start until the thread's method returns or the thread ends.
        /// </summary>
        internal static bool GetThreadIsAlive(object thread)
        {
            return ((Thread)thread).IsAlive;
        }

        internal static void SuspendThread(object thread)
        {
            ((Thread)thread).Suspend();
        }

        internal static void AbortThread(object thread)
        {
            ((Thread)thread).Abort();
        }

        internal static void SetFormWindowState(object form, FormWindowState state)
        {
            ((Form)form).WindowState = state;
        }

        internal static bool GetRadioChecked(object radio)
        {
            return ((RadioButton)radio).Checked;
        }

        /// <summary>
        /// Layout stays deferred until a matching ResumeLayout on the same control.
        /// </summary>
        internal static void SuspendControlLayout2(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Must be matched by EndInit on the same component for deferred initialization to
        /// complete.
        /// </summary>
        internal static void BeginComponentInit(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendControlLayoutB(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static object GetResourceItemC()
        {
            return Properties.Resources.urk77mDKTN();
        }

        internal static object GetControlControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it, removing it from its previous
        /// parent's collection.
        /// </summary>
        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetControlName3(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        /// <summary>
        /// Only controls that support a transparent back color accept this value; others throw
        /// ArgumentException when it is assigned.
        /// </summary>
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static void SetControlBackColorValue(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetPictureBoxSizeMode(object pictureBox, PictureBoxSizeMode mode)
        {
            ((PictureBox)pictureBox).SizeMode = mode;
        }

        internal static void SetPictureBoxTabIndex(object pictureBox, int index)
        {
            ((PictureBox)pictureBox).TabIndex = index;
        }

        internal static void SetPictureBoxTabStop(object pictureBox, bool value)
        {
            ((PictureBox)pictureBox).TabStop = value;
        }

        /// <summary>
        /// Each call adds another subscription, so registering the same handler twice makes it run
        /// twice per click.
        /// </summary>
        internal static void AddControlClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static object GetResourceItemD()
        {
            return Properties.Resources.CaA7wnPAPA();
        }

        internal static void SetPictureBoxImage(object pictureBox, object image)
        {
            ((PictureBox)pictureBox).Image = (Image)image;
        }

        internal static Color GetDimGrayColor()
        {
            return Color.DimGray;
        }

        internal static object GetResourceItemE()
        {
            return Properties.Resources.cAl7rnPlII();
        }

        internal static object GetResourceItemF()
        {
            return Properties.Resources.DAW7Cwo3gE();
        }

        internal static object GetResourceItemG()
        {
            return Properties.Resources.Irr7N6fXLt();
        }

        /// <summary>
        /// The cast targets TextPicButton, so this throws InvalidCastException for a plain Control.
        /// </summary>
        internal static void AddTextPicButtonClickHandler(object button, object handler)
        {
            ((TextPicButton)button).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Passes the value to ActionButton.Alpha unchanged; no range check happens here.
        /// </summary>
        internal static void SetMyOpaAlpha(object button, int alpha)
        {
            ((ActionButton)button).Alpha = alpha;
        }

        internal static void SetMyOpaTransparentBG(object button, bool value)
        {
            ((ActionButton)button).TransparentBG = value;
        }
    }
}
