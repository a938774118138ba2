/*
 * Part of the customer main form that returns strings and numbers to its callers.
 * ParseCustomerRecords turns a three-section delimited string into one combined text, and may read
 * the rows bound to CustomerComboBox. InvokeFormModifyUserState and InvokeFormGetDatalistInfo
 * build SQL text and run it through a new dbOperate. InvokeFormGetDatalistInfo also tags every
 * returned row with PublicData.UserID and serializes the rows to JSON. The remaining methods pass
 * a URL on to StartProcess and release the form's components.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using Customerinfo.operateHelp;
using Newtonsoft.Json;

namespace Customerinfo
{
    /// <summary>
    /// 客户信息主面板
    /// </summary>
    public partial class frmCsMain : FormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ParseCustomerRecords(string xsrc)
        {
            try
            {
                // An empty input leaves these three entries null, so the first Split throws and
                // the catch returns "". Input with fewer than three '|' sections ends the same
                // way.
                string[] sections = new string[3];
                if (xsrc != "")
                {
                    sections = xsrc.Split('|');
                }
                string[] firstItems = sections[0].Split('+');
                string[] secondItems = sections[1].Split('+');
                string[] thirdItems = sections[2].Split('+');
                string result = "";

                // Each '+' item must contain a comma, or pair[1] throws and the whole method
                // returns "". Only items whose trimmed value matches the looked-up text add
                // anything.
                for (int i = 0; i < firstItems.Length; i++)
                {
                    string[] pair = firstItems[i].Split(',');
                    string key = pair[0].Trim();
                    string value = pair[1].Trim();
                    if (value != LookupByIndex(38806))
                        continue;
                    if (key != LookupByIndex(38752))
                    {
                        result = string.Concat(result, LookupByIndex(42336), key, LookupByIndex(42350));
                    }
                    else
                    {
                        result += LookupByIndex(42230);
                    }
                }

                for (int i = 0; i < secondItems.Length; i++)
                {
                    string[] pair = secondItems[i].Split(',');
                    string key = pair[0];
                    string value = pair[1];
                    // The key is compared case-insensitively, but value is not trimmed here,
                    // unlike in the other two loops.
                    if (key.ToLower() != LookupByIndex(20406).ToLower())
                        continue;
                    // The value chooses which fixed block of text is appended. A value that
                    // matches none of the four branches adds nothing.
                    if (value == LookupByIndex(42362))
                    {
                        result += LookupByIndex(42370);
                        result += LookupByIndex(42386);
                        result += LookupByIndex(42434);
                        result += LookupByIndex(42488);
                        result += LookupByIndex(42542);
                        result += LookupByIndex(42596);
                        result += LookupByIndex(42650);
                        result += LookupByIndex(42704);
                        result += LookupByIndex(42758);
                        result += LookupByIndex(42812);
                        result += LookupByIndex(42878);
                        result += LookupByIndex(42944);
                    }
                    else if (value == LookupByIndex(38570))
                    {
                        result += LookupByIndex(43012);
                    }
                    else if (value == LookupByIndex(43168))
                    {
                        result += LookupByIndex(42370);
                        result += LookupByIndex(43176);
                        result += LookupByIndex(43232);
                        result += LookupByIndex(43290);
                    }
                    else if (value == LookupByIndex(43352))
                    {
                        result += LookupByIndex(42370);
                        result += LookupByIndex(43360);
                    }
                }

                string tail = "";
                // An empty value stops this loop, so later items are ignored. Each processed item
                // replaces tail instead of adding to it. For example, with "a,1+b,2" only the text
                // built for b is kept.
                for (int i = 0; i < thirdItems.Length; i++)
                {
                    string[] pair = thirdItems[i].Split(',');
                    string key = pair[0].Trim();
                    string value = pair[1].Trim();
                    if (string.IsNullOrEmpty(value))
                        break;
                    if (key != LookupByIndex(4418))
                    {
                        tail = string.Concat(LookupByIndex(43478), key, LookupByIndex(43422), value, LookupByIndex(43494));
                    }
                    else
                    {
                        // If the combo box is not bound to a DataTable, table is null, the row
                        // loop throws, and the method returns "".
                        DataTable table = CustomerComboBox.DataSource as DataTable;
                        tail = LookupByIndex(42370);
                        // Row 0 is skipped, and the final row gets a different closing piece. A
                        // table with zero or one row leaves tail as only its starting text.
                        for (int row = 1; row < table.Rows.Count; row++)
                        {
                            if (row != table.Rows.Count - 1)
                            {
                                tail = string.Concat(tail, LookupByIndex(43416), table.Rows[row][LookupByIndex(36642)], LookupByIndex(43422), value, LookupByIndex(43456));
                            }
                            else
                            {
                                tail = string.Concat(tail, LookupByIndex(43416), table.Rows[row][LookupByIndex(36642)], LookupByIndex(43422), value, LookupByIndex(43442));
                            }
                        }
                    }
                }
                // The third section's text always comes after everything built from the first two
                // sections.
                result += tail;
                return result;
            }
            catch (Exception)
            {
                return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InvokeFormModifyUserState(string id, string userState)
        {
            try
            {
                string[] parts = new string[5];
                parts[0] = LookupByIndex(43504);
                // Each single quote is doubled, so the value stays inside a quoted SQL literal.
                parts[1] = userState == null ? null : userState.Replace("'", "''");
                parts[2] = LookupByIndex(43562);
                parts[3] = id == null ? null : id.Replace("'", "''");
                parts[4] = LookupByIndex(39942);
                string sql = string.Concat(parts);
                dbOperate db = new dbOperate();
                // This returns whatever ExecuteSql reports. Any exception while building or
                // running the statement gives -1 instead.
                return db.ExecuteSql(sql);
            }
            catch
            {
                return -1;
            }
        }

        //客户端调用此函数获得数据列表的信息
        public string InvokeFormGetDatalistInfo(string datatlistID)
        {
            string recvInfoStr = ""; string strSql; dbOperate dbOper;
            DataTable dt; DataColumn dc;
            // A null id passes this check. Concatenating null adds nothing, so the query then
            // compares against an empty literal.
            if (datatlistID != "")
            {
                dbOper = new dbOperate();
                strSql = "exec pp_sys_subgroup_info WHERE fdatalistsubgroupid = '" + (datatlistID == null ? null : datatlistID.Replace("'", "''")) + "'";
                dt = dbOper.ExecuteQuery(strSql);
                // This added column takes PublicData.UserID as its default, so every returned row
                // carries the current user id in the JSON.
                dc = new DataColumn("useid");
                dc.DefaultValue = PublicData.UserID;
                dt.Columns.Add(dc);
                // Newtonsoft serializes the DataTable as an array of objects, one per row, with
                // columns as properties. Exceptions from the query are not caught here.
                recvInfoStr = JsonConvert.SerializeObject(dt);
            }
            else
            {
                recvInfoStr = "";
            }
            return recvInfoStr;
        }

        //--调用客户端浏览器--
        public void InvokeFormOpenBrowser(string strURL)
        {
            // The URL is passed through without any checking or change.
            OpenBrowser(strURL);
        }

        /// <summary>
        /// 用系统浏览器打开地址
        /// </summary>
        private static void OpenBrowser(string url)
        {
            // The string is handed to StartProcess exactly as received.
            StartProcess(url);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer. The
            // base class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
