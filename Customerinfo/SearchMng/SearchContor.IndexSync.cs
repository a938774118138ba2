/*
 * Resets the search index file on a schedule and handles the search control's load, filter and
 * repeat-list events. LoadSearchResults reads the last sync time from the apiconfig table in
 * common.data. If no sync row exists, or seven or more days have passed, it backs up search.data,
 * replaces it with template.data and writes the new backup path and time back. Filter changes and
 * control load both rebuild the search by calling InitDatabase and then InitializeSearch.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    public partial class SearchContor : UserControl
    {
        private void LoadSearchResults()
        {
            try
            {
                DateTime endDate = DateTime.Now;

                // The relative path backup\search_ plus a 14-digit timestamp; the same endDate is
                // stored as timespan below, so the saved path and time match.
                string backupName = "backup\\search_" + String.Format("{0:yyyyMMddHHmmss}", endDate);

                string sql = "";

                string dbPath = Application.StartupPath + "\\common.data";

                dbOperate dbObj = new dbOperate(dbPath);//DB文件的路径    

                // 判断数据库文件是否存在，如果不存在，从模板复制一份
                if (!File.Exists(dbPath))
                {
                    // If common.data is missing, it is first created as a copy of template.data.
                    File.Copy(Application.StartupPath + "\\template.data", dbPath);
                }

                sql = "select * from apiconfig where Name = 'sync'";

                System.Data.DataTable syncTable = dbObj.ExecuteQuery(sql);

                // 查询上次同步时间，默认7天进行一次自动同步
                bool needSync = syncTable.Rows.Count <= 0;
                if (!needSync)
                {
                    TimeSpan span = DateTime.Now - Convert.ToDateTime(syncTable.Rows[0]["timespan"]);
                    // Days counts whole days only, so 6 days 23 hours gives 6 and skips the reset,
                    // while exactly 7 days triggers it.
                    needSync = span.Days >= 7;
                }

                if (!needSync)
                {
                    ClassFileLog.WriteLog("系统提示，未设置索引同步日志存放路径。");
                    return;
                }

                // The backup folder must exist before the move below; if it already exists,
                // nothing changes.
                Directory.CreateDirectory(Application.StartupPath + "\\backup");

                File.Move(Application.StartupPath + "\\search.data", Application.StartupPath + "\\" + backupName + ".data");

                // search.data has to be moved out first, or this move would fail because the
                // target file exists.
                File.Move(Application.StartupPath + "\\template.data", Application.StartupPath + "\\search.data");

                // Puts template.data back so the next reset still has a template to promote.
                File.Copy(Application.StartupPath + "\\search.data", Application.StartupPath + "\\template.data");

                object[] ss = new object[5];

                ss[0] = "update apiconfig set path = '";

                ss[1] = backupName;

                ss[2] = "', timespan = '";

                ss[3] = endDate;

                ss[4] = "' where Name = 'sync'";

                sql = String.Concat(ss);

                dbObj.ExecuteNonQuery(sql);

                this.LoadPageData();

                ClassFileLog.WriteLog("系统提示，索引数据已重置。");
            }

            catch (Exception ex)
            {
                throw new Exception(ex.ToString());
            }
        }


        private void OnFilterSelectionChanged(object o, EventArgs v)
        {
            try
            {
                // Rebuilds only when a different page entry is picked, not when the same index is
                // chosen again.
                bool flag = this.SelectedRow != this.PageComboBox.SelectedIndex;
                if (flag)
                {
                    this.SelectedRow = this.PageComboBox.SelectedIndex;
                    this.InitDatabase();
                    this.InitializeSearch();
                }
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.ToString());
            }

        }

        private void OnOpenRepeatClick(object o, EventArgs v)
        {
            try
            {
                // The form gets the current ResultTable at the time it opens.
                frmCyrafenRepeat frmObj = new frmCyrafenRepeat
                {
                    repeatList = this.ResultTable
                };
                frmObj.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString() + "\n显示重复列表时出现异常！");
            }
        }


        private void OnControlLoad2(object o, EventArgs v)
        {
            try
            {
                this.InitDatabase();
                this.InitializeSearch();
            }
            catch (Exception)
            {
                ClassFileLog.WriteLog("系统提示，搜索控件加载时出现异常！");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components is disposed only on explicit disposal, not during finalization.
            if (disposing && (this.Components != null))
            {
                this.Components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
