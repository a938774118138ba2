using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using Customerinfo.SearchMng;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

// Export (frmExportData) and deduplicate (frmDeduplicateInfo), opened the way the search centre opens them.
// The settings files the dialogs read beside the program are written first; paths joined with "\\" need MONO_IOMAP=all.
[Collection("ExportDedup")]
public class ExportDedupTests : IDisposable
{
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    private readonly string dir = Path.Combine(Path.GetTempPath(), "exportdedup_" + Guid.NewGuid().ToString("N"));

    // Application.StartupPath is the test host's folder: the files written there are put back as they were afterwards.
    private readonly Dictionary<string, string> saved = new Dictionary<string, string>();

    public ExportDedupTests()
    {
        Directory.CreateDirectory(dir);
        Put("exportdedup.xml",
            "<configuration><navigation><软件简称>t</软件简称><dataName>t.db</dataName><软件名称>t</软件名称><Gid>Name</Gid><url/><数据云端地址/><帮助文档/>"
            + "<软件全称>t</软件全称><整体配置/><客户端配置/></navigation><filedList>"
            + Field("Name", "名称", 1, 1) + Field("Phone", "电话", 2, 0) + Field("Address", "地址", 3, 1) + "</filedList></configuration>");
        ConfigUtil.LoadConfig("exportdedup");
        Put("data/BehaviorsREST.xml",
            "<behaviorsConfig><exportData><columns><chk1>True</chk1><chk2>False</chk2><chk3>True</chk3></columns>"
            + "<exportSetting><exportFormat>0</exportFormat><showHeader>True</showHeader></exportSetting></exportData></behaviorsConfig>");
        Put("InstData.xml", "<config><systemconfig></systemconfig></config>");
        Put("AppConfig.xml", "<AppConfig><UserMode><add>False</add><DealMode>0</DealMode></UserMode></AppConfig>");
    }

    private void Put(string name, string text)
    {
        string path = Path.Combine(Application.StartupPath, name);
        saved[path] = File.Exists(path) ? File.ReadAllText(path) : null;
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    public void Dispose()
    {
        foreach (KeyValuePair<string, string> f in saved)
        {
            if (f.Value != null)
                File.WriteAllText(f.Key, f.Value);
            else
                File.Delete(f.Key);
        }
        string data = Path.Combine(Application.StartupPath, "data");
        if (Directory.GetFileSystemEntries(data).Length == 0)
            Directory.Delete(data);
        Directory.Delete(dir, true);
    }

    private static string Field(string name, string alias, int order, int rapid)
    {
        return "<" + name + " name=\"" + name + "\" alias=\"" + alias + "\" gradeorder=\"" + order + "\" exportorder=\"" + order + "\">"
            + "<dgvshow>1</dgvshow><width>80</width><isexportshow>1</isexportshow><israpidshow>" + rapid + "</israpidshow><isqueryshow>1</isqueryshow>"
            + "<isdetailedshow>1</isdetailedshow><isclientFld>1</isclientFld><sysField>0</sysField></" + name + ">";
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

    /// <summary>Pumps the dialog's messages until its worker thread ends.</summary>
    private static void WaitFor(Thread worker)
    {
        DateTime end = DateTime.Now.AddSeconds(120);
        while (worker.IsAlive && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Application.DoEvents();
        Assert.False(worker.IsAlive, "the worker did not end (a message box may be waiting)");
    }

    /// <summary>The grid's current page, as SearchCenter hands it over (cust_no left blank: no customer row to flag).</summary>
    private static DataSet GridPage(int rows)
    {
        DataTable t = new DataTable();
        t.Columns.Add("Name");
        t.Columns.Add("Phone");
        t.Columns.Add("Address");
        t.Columns.Add("cust_no");
        for (int i = 0; i < rows; i++)
            t.Rows.Add("公司" + i, "0571-" + i, "路" + i, "");
        DataSet ds = new DataSet();
        ds.Tables.Add(t);
        return ds;
    }

    /// <summary>Opens the export dialog with the fields SearchCenter.ExportFirstGridRows sets, and exports to Excel.</summary>
    private frmExportData ExportToExcel(DataSet page, string file)
    {
        frmExportData frm = new frmExportData();
        frm.dsRegisteredcapital = page;
        frm.m_ExPortWhere = "";
        frm.m_selectRowIds = "";
        frm.m_ExportTotal = page.Tables[0].Rows.Count;
        frm.m_exportName = "task";
        frm.Show();
        Get<TextBox>(frm, "ExportPathTextBox").Text = dir + "\\" + file;
        Click(Get<TextPicButton>(frm, "textPicButton3"));
        WaitFor(Get<Thread>(frm, "ExportThread"));
        return frm;
    }

    private static ISheet Sheet(string path)
    {
        using (FileStream s = File.OpenRead(path))
            return new HSSFWorkbook(s).GetSheetAt(0);
    }

    [Fact]
    public void Export_writes_the_checked_fields_of_the_page_to_an_xls()
    {
        frmExportData frm = ExportToExcel(GridPage(3), "out.xls");
        try
        {
            Assert.True(frm.m_IsSuccess);
            Assert.Equal(2, frm.m_selectMethod);
            ISheet sheet = Sheet(Path.Combine(dir, "out.xls"));
            Assert.Equal("名称", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("地址", sheet.GetRow(0).GetCell(1).StringCellValue);
            Assert.Null(sheet.GetRow(0).GetCell(2));
            Assert.Equal(3, sheet.LastRowNum);
            Assert.Equal("公司2", sheet.GetRow(3).GetCell(0).StringCellValue);
            Assert.Equal("路2", sheet.GetRow(3).GetCell(1).StringCellValue);
            Assert.Equal("Name", frm.dsRegisteredcapital.Tables[0].Columns[0].ColumnName);
        }
        finally
        {
            frm.Dispose();
        }
    }

    [Fact]
    public void Export_splits_at_60000_rows_into_numbered_files_with_headers()
    {
        frmExportData frm = ExportToExcel(GridPage(60001), "big.xls");
        try
        {
            Assert.True(frm.m_IsSuccess);
            ISheet first = Sheet(Path.Combine(dir, "big.xls"));
            ISheet second = Sheet(Path.Combine(dir, "big_2.xls"));
            Assert.Equal(60000, first.LastRowNum);
            Assert.Equal("公司59999", first.GetRow(60000).GetCell(0).StringCellValue);
            Assert.Equal("名称", second.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal(1, second.LastRowNum);
            Assert.Equal("公司60000", second.GetRow(1).GetCell(0).StringCellValue);
        }
        finally
        {
            frm.Dispose();
        }
    }

    [Fact]
    public void Deduplicate_over_the_whole_table_stops_at_the_hidden_count_query()
    {
        // SearchContor.OnDeduplicateClicked: new frmDeduplicateInfo(), shown; the whole-table button starts the job.
        frmDeduplicateInfo frm = new frmDeduplicateInfo();
        try
        {
            frm.Show();
            Assert.Equal("Name", Get<ComboBox>(frm, "fieldComboBox").SelectedValue);
            Click(Get<TextPicButton>(frm, "stopButton"));
            WaitFor(Get<Thread>(frm, "WorkerThread"));
            Assert.Equal(0, frm.m_delTotal);
            Assert.True(Get<Panel>(frm, "deletePanel").Visible);
            Assert.True(Get<CloseButton>(frm, "closeButton").Enabled);
        }
        finally
        {
            frm.Dispose();
        }
    }

    [Fact]
    public void Deduplicate_merges_a_later_duplicate_into_the_empty_cells_of_the_first()
    {
        frmDeduplicateInfo frm = new frmDeduplicateInfo();
        try
        {
            frm.Show();
            DataTable t = new DataTable();
            t.Columns.Add(App.Security.CryptoUtil.DecryptString(6020));
            t.Columns.Add("Name");
            t.Columns.Add("Phone");
            t.Columns.Add("Address");
            t.Rows.Add("1", "甲公司 ", "0571-1", "");
            t.Rows.Add("2", "甲公司 ", "0571-2", "西湖路");
            // the merged cell is written back by a hidden UPDATE, which has no database here
            Assert.ThrowsAny<Exception>(() => Call(frm, "BuildDuplicateCondition", "Name", t, 2));
            Assert.Equal("0571-1", t.Rows[0]["Phone"]);
            Assert.Equal("西湖路", t.Rows[0]["Address"]);
        }
        finally
        {
            frm.Dispose();
        }
    }
}
