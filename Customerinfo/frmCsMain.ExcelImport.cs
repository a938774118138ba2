/*
 * Reads the first data sheet of a chosen Excel workbook into a table named by its header row. It
 * checks each data row's name, birth date, ID digits, landline and mobile number, and copies
 * accepted rows into a second table with a fixed column set. That table goes through
 * DataTableToXml and then to AddDataList together with the file path. A bad row either aborts the
 * import, or after a Yes/No prompt is skipped or cancels it; once one row has been skipped, later
 * bad rows are skipped without asking. The import reads through the form's logStream and
 * exportWorkbook fields. InvokeFormIsScreen reports whether a customer record has a non-blank rmk1
 * value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Customerinfo
{
    /// <summary>
    ///添加客户信息 创建
    /// </summary>
    public partial class frmCsMain : FormBase
    {
        /// <summary>
        /// Returns frmSearchResult.canelMsg when no file is picked or the user cancels, "" for a
        /// path without a dot after its first character, null on a validation abort, an empty
        /// result or any exception, and otherwise AddDataList's count as text.
        /// </summary>
        public string InvokeFormGetExcelData()
        {
            try
            {
                // Birth dates must look like a year part followed by -MM-dd, with month 01–12 and
                // day 01–31; day and month are not checked against each other, so "2020-02-31"
                // passes while "1990-13-01" fails.
                Regex regex = new Regex("^([[1-4]\\d{3}|(((91)|94)\\d{2}))-(0[1-9]|1[0-2])-(0[1-9]|[12][0-9]|3[01])$");
                // ID numbers must be digits only, so any letter or space inside the trimmed value
                // fails.
                Regex regex2 = new Regex("^[0-9]+$");
                // Landlines need a 0-led area code of 3–4 digits, a hyphen and 7–8 digits, with an
                // optional hyphen and 1–6 digit extension: "010-12345678" matches, "12345678" does
                // not.
                Regex regex3 = new Regex(@"^0\d{2,3}-\d{7,8}(-\d{1,6})?$");
                // Mobiles are 11 digits with one of the listed leading prefixes, optionally
                // preceded by "(ddd)" or "ddd-": "13812345678" matches as 138 plus 8 digits.
                Regex regex4 = new Regex(@"^((\(\d{3}\))|(\d{3}\-))?(1[358][0-9]|14[57]|166|17[013678]|18[0-9]|19[89])\d{8}$");
                string filePath = "";
                string sheetName = "Sheet1";
                // Serves two roles: it enables building columns from the header row, and during
                // validation it stays true until the first skipped row, after which further bad
                // rows are skipped without a prompt.
                bool sheetRow = true;
                //选择excel文件路径
                OpenFileDialog dlgOpenFile = new OpenFileDialog();
                dlgOpenFile.Filter = "Excel|*.xls;*.xlsx;*.xlsm";

                if (dlgOpenFile.ShowDialog() == DialogResult.OK)
                {
                    filePath = dlgOpenFile.FileName;
                }

                // Dismissing the dialog leaves filePath empty, which ends the import as a cancel.
                if (filePath == "")
                    return frmSearchResult.canelMsg;
                ISheet sheet = null;
                DataTable dataTable = new DataTable();
                
                // Keys equal values and only the values are used, as the column names and column
                // order of the output table dt.
                Dictionary<string, string> dir = new Dictionary<string, string>();
                dir.Add("病人唯一ID", "病人唯一ID");
                dir.Add("客户建档日期", "客户建档日期");
                dir.Add("说明", "说明");
                dir.Add("客户姓名", "客户姓名");
                dir.Add("证件类型", "证件类型");
                dir.Add("性别", "性别");
                dir.Add("民族", "民族");
                dir.Add("出生日期", "出生日期");
                dir.Add("证件号码", "证件号码");
                dir.Add("联系电话", "联系电话");
                dir.Add("家庭住址", "家庭住址");
                dir.Add("电子邮件", "电子邮件");
                dir.Add("医生姓名", "医生姓名");
                dir.Add("移动电话", "移动电话");
                dir.Add("国籍", "国籍");
                dir.Add("科室", "科室");
                dir.Add("职业", "职业");
                dir.Add("出生医院", "出生医院");
                dir.Add("工作类型", "工作类型");
                dir.Add("就职单位", "就职单位");
                dir.Add("单位地址", "单位地址");
                dir.Add("单位邮政编码", "单位邮政编码");
                dir.Add("单位电话", "单位电话");
                dir.Add("工作岗位", "工作岗位");
                dir.Add("部门", "部门");
                dir.Add("血型", "血型");
                dir.Add("出生地", "出生地");
                dir.Add("籍贯", "籍贯");
                dir.Add("省份", "省份");
                dir.Add("城市", "城市");
                dir.Add("县", "县");
                dir.Add("乡镇街道", "乡镇街道");
                dir.Add("村", "村");
                dir.Add("户型", "户型");
                dir.Add("家庭人口", "家庭人口");
                dir.Add("经济收入情况", "经济收入情况");
                dir.Add("婚姻状况", "婚姻状况");
                dir.Add("入住时间", "入住时间");
                dir.Add("入住床位", "入住床位");
                dir.Add("房间号", "房间号");
                dir.Add("楼层", "楼层");
                dir.Add("所属组织", "所属组织");
                dir.Add("楼栋", "楼栋");
                dir.Add("rmk1", "rmk1");
                dir.Add("卡类型", "卡类型");
                dir.Add("日志", "日志");

                if (filePath != "")
                {
                    // Opens the file read-only into the form's logStream field; every path that
                    // reaches the next check with a dot is parsed as a workbook of the format its content shows.
                    logStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                    if (filePath.IndexOf(".") > 0)
                    {
                        exportWorkbook = WorkbookFactory.Create(logStream);
                    }
                    else
                    {
                        return "";
                    }
                }
                // sheetName is always "Sheet1" here, so this branch always runs; a workbook
                // without that sheet falls back to its first sheet.
                if (sheetName != null)
                {
                    sheet = exportWorkbook.GetSheet(sheetName);
                    if (sheet == null)
                    {
                        //如果没有找到指定的sheetName对应的sheet，则尝试获取第一个sheet
                        sheet = exportWorkbook.GetSheetAt(0);
                    }
                }
                else
                {
                    sheet = exportWorkbook.GetSheetAt(0);
                }

                if (sheet != null)
                {
                    // A shift by 0 rows changes nothing; only the older format's sheet accepts it.
                    if (sheet is HSSFSheet) sheet.ShiftRows(1, 12, 0);
                    IRow firstRow = sheet.GetRow(0);
                    // LastCellNum is one past the last cell index, so it serves as an exclusive
                    // bound below.
                    int cellCount = firstRow.LastCellNum; //一行最后一个cell的编号 即总的列数
                    
                    //添加列
                    if (sheetRow)
                    {
                        // Each non-null header cell's text becomes a column name; a null header
                        // cell adds an unnamed column so column positions stay aligned.
                        for (int j = 0; j < cellCount; j++)
                        {
                            ICell cell = firstRow.GetCell(j);
                            if (cell != null)
                                dataTable.Columns.Add(cell.ToString());
                            else
                                dataTable.Columns.Add();
                        }
                    }
                    
                    // LastRowNum is the zero-based index of the last row, hence the inclusive
                    // bound; the header row 0 is copied into dataTable too.
                    int rowCount = sheet.LastRowNum; //最后一行的标号
                    //添加行
                    for (int i = 0; i <= rowCount; ++i)
                    {
                        IRow row = sheet.GetRow(i);
                        if (row == null) continue;

                        DataRow dataRow = dataTable.NewRow();
                        // Cells are stored by column position j; absent cells leave that column
                        // DBNull, which later reads back as "" through ToString.
                        for (int j = row.FirstCellNum; j < cellCount; ++j)
                        {
                            if (row.GetCell(j) != null)
                            {
                                string celldata = row.GetCell(j).ToString();
                                dataRow[j] = celldata;
                            }

                        }
                        
                        dataTable.Rows.Add(dataRow);
                    }
                }
                DataTable dt = new DataTable();
                foreach(var dirdata in dir.Values)
                {
                    dt.Columns.Add(dirdata);
                }

                // Starts at 1 to skip the copied header row; a header missing any column read
                // below makes the name indexer throw, which the catch turns into a message and
                // null.
                for (int i = 1; i < dataTable.Rows.Count; i++)
                {
                    var customerName = dataTable.Rows[i]["客户姓名"].ToString();//客户姓名
                    var type = dataTable.Rows[i]["证件类型"].ToString();//证件类型
                    var gender = dataTable.Rows[i]["性别"].ToString();//性别
                    var ethnic = dataTable.Rows[i]["民族"].ToString();//民族
                    var birthday = dataTable.Rows[i]["出生日期"].ToString();//出生日期
                    var number = dataTable.Rows[i]["证件号码"].ToString();//证件号码
                    var phone = dataTable.Rows[i]["联系电话"].ToString();//联系电话
                    var address = dataTable.Rows[i]["家庭住址"].ToString();//家庭住址
                    var mobile = dataTable.Rows[i]["移动电话"].ToString();//移动电话
                    var room = dataTable.Rows[i]["科室"].ToString();//科室
                    var profession = dataTable.Rows[i]["职业"].ToString();//职业
                    // Row number shown to the user, matching the spreadsheet where the header is
                    // row 1: dataTable row 1 is reported as row 2.
                    int j = i + 1;
                    #region 数据校验
                    // A blank name stops the whole import; no row from the file is saved.
                    if (string.IsNullOrEmpty(customerName.Trim()))
                    {
                        MessageBox.Show("第" + j + "行客户姓名为空,请填入客户姓名");
                        return null;
                    }
                    // Only a row with both birth date and ID number empty ends here; these values
                    // are not trimmed, so a whitespace-only value gets past this check.
                    if (string.IsNullOrEmpty(birthday) && string.IsNullOrEmpty(number))
                    {
                        MessageBox.Show("第" + j + "行地址为空,请填入客户地址");
                        return null;
                    }
                    // Format checks run only on non-blank values, so an empty birth date, ID,
                    // landline or mobile is accepted.
                    if (!string.IsNullOrEmpty(birthday.Trim()))
                    {
                        if (!regex.IsMatch(birthday.Trim())) //对时间格式操作
                        {
                            // After the first skipped row, any later failing row is dropped
                            // silently without a prompt.
                            if (sheetRow == false) continue;
                            else
                            {
                                DialogResult result = MessageBox.Show("第" + j + "行出生日期格式为：" + customerName + "是否退出,Yes退出No删除该数据行", "温馨提示：", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                // No skips this row and turns off further prompts; Yes ends the
                                // import with canelMsg and nothing is saved.
                                if (result == DialogResult.No)
                                {
                                    sheetRow = false;
                                    continue;
                                }
                                else
                                {
                                    sheetRow = false;
                                    return frmSearchResult.canelMsg;
                                }
                            }
                        }
                    }

                    // Same prompt pattern as the date check, applied to the ID number against
                    // regex2.
                    if (!string.IsNullOrEmpty(number.Trim()))
                    {
                        if (!regex2.IsMatch(number.Trim()))
                        {
                            if (sheetRow == false) continue;
                            else
                            {
                                DialogResult result = MessageBox.Show("第" + j + "行数据格式不正确：" + customerName + "证件号码有误,是否退出,Yes退出No删除该数据行", "温馨提示：", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                if (result == DialogResult.No)
                                {
                                    sheetRow = false;
                                    continue;
                                }
                                else
                                {
                                    sheetRow = false;
                                    return frmSearchResult.canelMsg;
                                }
                            }
                        }
                    }

                    // Same prompt pattern, applied to the landline against regex3.
                    if (!string.IsNullOrEmpty(phone.Trim()))
                    {
                        if (!regex3.IsMatch(phone.Trim()))
                        {
                            if (sheetRow == false) continue;
                            else
                            {
                                DialogResult result = MessageBox.Show("第" + j + "行数据格式不正确：" + customerName + "家庭电话有误,是否退出,Yes退出No删除该数据行", "温馨提示：", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                if (result == DialogResult.No)
                                {
                                    sheetRow = false;
                                    continue;
                                }
                                else
                                {
                                    sheetRow = false;
                                    return frmSearchResult.canelMsg;
                                }
                            }
                        }
                    }
                    // Same prompt pattern, applied to the mobile number against regex4.
                    if (!string.IsNullOrEmpty(mobile.Trim()))
                    {
                        if (!regex4.IsMatch(mobile.Trim()))
                        {
                            if (sheetRow == false) continue;
                            else
                            {
                                DialogResult result = MessageBox.Show("第" + j + "行数据格式不正确：" + customerName + "移动电话有误,是否退出,Yes退出No删除该数据行", "温馨提示：", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                                if (result == DialogResult.No)
                                {
                                    sheetRow = false;
                                    continue;
                                }
                                else
                                {
                                    sheetRow = false;
                                    return frmSearchResult.canelMsg;
                                }
                            }
                        }
                    }

                    #endregion


                    // Only the listed fields are copied; every other dt column stays DBNull, the
                    // unique ID is blank and 日志 is set to "0".
                    DataRow dr = dt.NewRow();
                    dr["病人唯一ID"] = "";
                    dr["客户姓名"] = customerName;
                    dr["证件类型"] = type;
                    dr["性别"] = gender;
                    dr["民族"] = ethnic;
                    dr["出生日期"] = birthday;
                    dr["证件号码"] = number;
                    dr["联系电话"] = phone;
                    dr["家庭住址"] = address;
                    dr["移动电话"] = mobile;
                    dr["职业"] = profession;
                    dr["日志"] = "0";
                    dt.Rows.Add(dr);
                }

                // Reached when every data row was skipped or the sheet had only a header.
                if (dt.Rows.Count < 1)
                {
                    MessageBox.Show("未发现符合导入条件的数据!");
                    return null;
                }
                // The accepted rows are saved only at this point, so an earlier abort or cancel
                // stores nothing.
                string result2 = DataTableToXml(dt);
                int i1 = AddDataList(result2, filePath);
                return i1.ToString();
            }
            catch (Exception e)
            {
                // Any failure, such as an unreadable workbook or a missing header column, is only
                // shown to the user and reported as null.
                MessageBox.Show(e.Message);//显示异常信息
                return null;
            }
            finally
            {
                if (logStream != null)
                    logStream.Close();
            }
        }
        /// <summary>
        /// Returns 1 if any Customer_Customerinfo row with this id has a non-blank rmk1, and -1
        /// otherwise, including when no row matches.
        /// </summary>
        public int InvokeFormIsScreen(string taskID)
        {
            // Single quotes are doubled before the id goes into the SQL text, so O'Brien becomes
            // O''Brien; a null taskID concatenates as empty and queries id = ''.
            string sql = "SELECT a.rmk1 FROM dbo.Customer_Customerinfo a  where a.id = '" + (taskID == null ? null : taskID.Replace("'", "''")) + "'";
            dbOperate dbOperate = new dbOperate();
            DataSet dataTable = dbOperate.Query(sql);
            int count = 0;
            // Stops at the first row whose trimmed rmk1 is non-empty.
            for (; count < dataTable.Tables[0].Rows.Count; ++count)
            {
                string chuanglian = dataTable.Tables[0].Rows[count]["rmk1"].ToString().Trim();
                if (chuanglian != string.Empty)
                {
                    return 1;
                }
            }
            return -1;
        }
    }
}
