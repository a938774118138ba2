/*
 * Imports customer rows from a user-chosen .xls workbook, and reports whether a named screen
 * record has a link. InvokeFormGetExcelData reads the sheet named customer, or else the first
 * sheet, into a DataTable whose columns come from the header row. It checks each data row, copies
 * accepted rows into a table that uses the mapped column names, serializes that table to JSON and
 * passes it with the file path to AddDataList. The workbook and its stream are held in the class
 * fields workbook and excelStream, and the finally block closes the stream. InvokeFormIsScreen
 * runs one lookup query and turns its result into 1 or -1.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Newtonsoft.Json;
using SearchEngine;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Customerinfo
{
    public partial class frmCsMain : FormBase
    {
        /// <summary>
        /// 读excel 到指定 表
        /// </summary>
        public String InvokeFormGetExcelData()
        {
            // Returns the AddDataList count as text on success. Returns "" when the dialog is
            // cancelled, the path lacks .xls, or the user declines to skip a bad row. Returns null
            // on a required-field error, an empty result or any exception.
            try
            {

                //邮政编码正则表达式
                Regex reg = new Regex(@"\d{5}$");
                //邮箱地址正则表达式
                Regex reg2 = new Regex(@"^((([a-z]|\d|[!#\$%&'\*\+\-\/=\?\^_`{\|}~]|[\u00A0-\uD7FF\uF900-\uFDCF\uFDF0-\uFFEF])+(\.([a-z]|\d|[!#\$%&'\*\+\-\/=\?\^_`{\|}~]|[\u00A0-\uD7FF\uF900-\uFDCF\uFDF0-\uFFEF])+)*)|((\x22)((((\x20|\x09)*(\x0d\x0a))?(\x20|\x09)+)?(([\x01-\x08\x0b\x0c\x0e-\x1f\x7f]|\x21|[\x23-\x5b]|[\x5d-\x7e]|[\u00A0-\uD7FF\uF900-\uFDCF\uFDF0-\uFFEF])|(\\([\x01-\x09\x0b\x0c\x0d-\x7f]|[\u00A0-\uD7FF\uF900-\uFDCF\uFDF0-\uFFEF]))))*(((\x20|\x09)*(\x0d\x0a))?(\x20|\x09)+)?(\x22)))@((([a-z]|\d|[\u00A0-\uD7FF\uF900-\uFDCF\uFDF0-\uFFEF])|(([a-z]|\d|[\u00A0-\uD7FF\uF900-\uFDCF\uFDF0-\uFFEF])([a-z]|\d|-|\.|_|~|[\u00A0-\uD7FF\uF900-\uFDCF\uFDF0-\uFFEF])*([a-z]|\d|[\u00A0-\uD7FF\uF900-\uFDCF\uFDF0-\uFFEF])))\.)+(([a-z]|[\u00A0-\uD7FF\uF900-\uFDCF\uFDF0-\uFFEF])|(([a-z]|[\u00A0-\uD7FF\uF900-\uFDCF\uFDF0-\uFFEF])([a-z]|\d|-|\.|_|~|[\u00A0-\uD7FF\uF900-\uFDCF\uFDF0-\uFFEF])*([a-z]|[\u00A0-\uD7FF\uF900-\uFDCF\uFDF0-\uFFEF])))$");//可匹配带有特殊字符的邮箱
                //手机号码正则表达式
                Regex reg3 = new Regex(@"^\d{11}$");
                //身份证正则表达式
                Regex reg4 = new Regex(@"^[1-9]\d{5}(18|19|([23]\d))\d{2}((0[1-9])|(10|11|12))(([0-2][1-9])|10|20|30|31)\d{3}[0-9Xx]$");

                string taskID = "";
                // Sheet name looked up first; when the workbook has no sheet by this name, the
                // first sheet is used instead.
                string path = "customer";
                // Always true here, so the header row always supplies the column names.
                bool ExistExcelFile = true;

                OpenFileDialog OpenFileDialog = new OpenFileDialog();
                OpenFileDialog.Filter = "EXCEL文件(*.xls)|*.xls";
                if (OpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The full path of the chosen file; it opens the stream and is later passed to
                    // AddDataList.
                    taskID = OpenFileDialog.FileName;
                }

                if (taskID == "")
                    return "";

                ISheet sheet = null;
                DataTable data = new DataTable();
                //excel与数据库 的对应
                Dictionary<string, string> excelTOcolumn = new Dictionary<string, string>();
                // Keys are the header texts expected in the sheet, and values become the columns
                // of the import table, so values must stay unique because DataTable.Columns.Add
                // rejects a repeated name. There are 46 pairs, and only 客户编号 keeps the same name
                // on both sides.
                excelTOcolumn.Add("客户编号", "客户编号");
                excelTOcolumn.Add("贷款客户姓名", "CUST_NAME");
                excelTOcolumn.Add("贷款客户英文", "CUST_NAME_EN");
                excelTOcolumn.Add("证件类型", "CERT_TYPE");
                excelTOcolumn.Add("证件号", "CERT_NO");
                excelTOcolumn.Add("证件地址", "CERT_ADDR");
                excelTOcolumn.Add("客户生日", "BIRTHDAY");
                excelTOcolumn.Add("性别", "SEX");
                excelTOcolumn.Add("国籍", "NATION");
                excelTOcolumn.Add("民族", "ETHNIC");
                excelTOcolumn.Add("政治面貌", "POLITICAL");
                excelTOcolumn.Add("婚姻状况", "MARRIAGE");
                excelTOcolumn.Add("配偶姓名", "SPOUSE_NAME");
                excelTOcolumn.Add("配偶电话", "SPOUSE_PHONE");
                excelTOcolumn.Add("家庭人口", "HOME_COUNT");
                excelTOcolumn.Add("子女个数", "CHDRN_COUNT");
                excelTOcolumn.Add("文化程度", "LEVEL_OF_EDU");
                excelTOcolumn.Add("学历学位", "DEGREE");
                excelTOcolumn.Add("户口性质", "ACT_TYPE");
                excelTOcolumn.Add("户口类型", "HOUSING_TYPE");
                excelTOcolumn.Add("现住址", "CurOnAdd");
                excelTOcolumn.Add("邮政编码", "Post");
                excelTOcolumn.Add("住宅电话", "TelPhone");
                excelTOcolumn.Add("联系手机", "PHONE");
                excelTOcolumn.Add("传真号码", "Fax");
                excelTOcolumn.Add("电子邮箱", "E_Mail");
                excelTOcolumn.Add("MSN", "MSN");
                excelTOcolumn.Add("QQ号", "QQ");
                excelTOcolumn.Add("工作单位", "UName");
                excelTOcolumn.Add("单位性质", "COMPANY_TYPE");
                excelTOcolumn.Add("单位是否规模以上企业", "SCALE_OVER");
                excelTOcolumn.Add("单位行业", "UINDUSTRY");
                excelTOcolumn.Add("单位地址", "USaddress");
                excelTOcolumn.Add("单位邮编", "UPost_Code");
                excelTOcolumn.Add("单位电话", "UTelPhone");
                excelTOcolumn.Add("职业身份", "POSN");
                excelTOcolumn.Add("职位", "IDENITY");
                excelTOcolumn.Add("职务级别", "LEVEL");
                excelTOcolumn.Add("月收入", "CUST_MONTHLY_INCOME");
                excelTOcolumn.Add("就读学校", "SchName");
                excelTOcolumn.Add("学校性质", "ScCharac");
                excelTOcolumn.Add("学校所在地", "SALOCATION");
                excelTOcolumn.Add("所属民营企业主", "FOR_MANAGER");
                excelTOcolumn.Add("证件到期日", "CERT_EXP_DATE");
                excelTOcolumn.Add("家庭是否在当地购房", "BUY_INDEED");
                excelTOcolumn.Add("红黑名单类型", "ISBLACK");
                // Row 0, the header, is also read into the table as data; the check loop starts at
                // 1 to skip it.
                int beginRowIndex = 0;  //从第1行开始读取
                

                #region 创建datatable 并添加列名
                // Stored in the field so the finally block can close it, including after the early
                // return for a non-.xls path.
                excelStream = new FileStream(taskID, FileMode.Open, FileAccess.Read);
                if (taskID.IndexOf(".xls") > 0)
                    workbook = new HSSFWorkbook(excelStream);
                else
                    return "";
                if (path != null)
                {
                    sheet = workbook.GetSheet(path);
                    if (sheet == null) //如果没有找到指定的sheetName对应的sheet，则尝试获取第一个sheet
                    {
                        sheet = workbook.GetSheetAt(0);
                    }
                }
                else
                {
                    sheet = workbook.GetSheetAt(0);
                }

                if (sheet != null)
                {
                    sheet.ShiftRows(1, 12, 0);

                    IRow firstRow = sheet.GetRow(0);
                    // LastCellNum is one past the last cell index: cells A to C give 3, so j <
                    // cellCount covers all of them.
                    int cellCount = firstRow.LastCellNum;  //一行最后一个cell的编号 即总的列数
                    if (ExistExcelFile)
                    {
                        for (int j = firstRow.FirstCellNum; j < cellCount; ++j)    //第一行取各列名
                        {
                            ICell firstcell = firstRow.GetCell(j);
                            if (firstcell != null)
                            {
                                string cellValue = firstcell.StringCellValue;
                                if (cellValue != null)
                                {
                                    // Columns are added in header order and null header cells are
                                    // skipped, so column positions match cell indexes only when
                                    // the header has no gaps.
                                    data.Columns.Add(cellValue);
                                }
                            }
                        }
                    }

                    int rowCount = sheet.LastRowNum;  //总行数
                    // Rows that GetRow returns as null are skipped, so a DataTable row index can
                    // be smaller than its sheet row index.
                    for (int i = beginRowIndex; i <= rowCount; i++)          //数据->datatable
                    {
                        IRow row = sheet.GetRow(i);
                        if (row == null) continue;
                        DataRow dataRow = data.NewRow();
                        for (int j = row.FirstCellNum; j < cellCount; ++j)
                        {
                            if (row.GetCell(j) != null)
                            {
                                // ToString gives the text form of the cell whatever its type, so
                                // numeric cells such as phone numbers arrive as strings. Cells
                                // past the header width are ignored because j stops at cellCount.
                                string cellValue = row.GetCell(j).ToString();
                                dataRow[j] = cellValue;
                            }
                        }
                        data.Rows.Add(dataRow);
                    }
                }
                #endregion
                #region 尝试获取对应的值
                // Target table with one column per map value; only the fields assigned below are
                // filled, and the other columns stay DBNull.
                DataTable adddata = new DataTable();
                //检查列名
                foreach (var item in excelTOcolumn.Values)
                {
                    adddata.Columns.Add(item);
                }
                // Set only to "" in the shown code, so every format failure leads to a prompt.
                string ignoreAnswer = "";
                for (int i = 1; i < data.Rows.Count; i++)
                {
                    #region 测试字段异常
                    // Indexing by header text throws when the sheet lacks that header, and the
                    // catch block then shows the message and returns null.
                    string CERT_TYPE = data.Rows[i]["证件类型"].ToString();
                    string CERT_NO = data.Rows[i]["证件号"].ToString();
                    string CERT_ADDR = data.Rows[i]["证件地址"].ToString();
                    string BIRTHDAY = data.Rows[i]["客户生日"].ToString();
                    string SEX = data.Rows[i]["性别"].ToString();
                    string NATION = data.Rows[i]["国籍"].ToString();
                    string ETHNIC = data.Rows[i]["民族"].ToString();
                    string POLITICAL = data.Rows[i]["政治面貌"].ToString();
                    string SPOUSE_PHONE = data.Rows[i]["配偶电话"].ToString();
                    string LEVEL_OF_EDU = data.Rows[i]["文化程度"].ToString();


                    // Converts to the sheet's 1-based row numbering: i = 1 gives 2, the first line
                    // under the header, provided no empty rows were skipped.
                    int showrow = i + 1;
                    // A blank 证件类型 aborts the whole import with null, so none of the rows are sent
                    // on.
                    if (string.IsNullOrEmpty(CERT_TYPE.Trim()))
                    {
                        libCommon.MessageBoxShowError("第" + showrow + "行 证件号不能为空" );
                        return null;
                    }
                    // Aborts only when SEX and NATION are both blank; one of them filled is
                    // enough.
                    if (string.IsNullOrEmpty(SEX) && string.IsNullOrEmpty(NATION))
                    {
                        libCommon.MessageBoxShowError("第" + showrow + "行 邮编不能都为空");
                        return null;
                    }
                    //判断格式是否正确，格式有误时询问是否忽略该行
                    if (!string.IsNullOrEmpty(data.Rows[i]["邮政编码"].ToString().Trim()) && !reg.IsMatch(data.Rows[i]["邮政编码"].ToString().Trim()))
                    {
                        // Postal check: the pattern is anchored only at the end, so a value passes
                        // when its last five characters are digits, e.g. "100080" passes through
                        // "00080". Answering Yes skips only this row; No abandons the import and
                        // returns "".
                        if (ignoreAnswer == "")
                        {
                            if (MessageBox.Show("第" + showrow + "行 客户 " + CERT_TYPE + " 邮政编码格式有误，是否忽略该行继续导入？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                ignoreAnswer = "";
                                continue;
                            }
                            return "";
                        }
                        continue;
                    }
                    // Email check, with the same skip-or-abandon prompt as the postal code.
                    if (!string.IsNullOrEmpty(data.Rows[i]["电子邮箱"].ToString().Trim()) && !reg2.IsMatch(data.Rows[i]["电子邮箱"].ToString().Trim()))
                    {
                        if (ignoreAnswer == "")
                        {
                            if (MessageBox.Show("第" + showrow + "行 客户 " + CERT_TYPE + " 电子邮箱格式有误，是否忽略该行继续导入？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                ignoreAnswer = "";
                                continue;
                            }
                            return "";
                        }
                        continue;
                    }
                    // A non-blank ETHNIC value must be exactly 11 digits.
                    if (!string.IsNullOrEmpty(ETHNIC.Trim()) && !reg3.IsMatch(ETHNIC.Trim()))
                    {
                        if (ignoreAnswer == "")
                        {
                            if (MessageBox.Show("第" + showrow + "行 客户 " + CERT_TYPE + " 联系手机格式有误，是否忽略该行继续导入？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                ignoreAnswer = "";
                                continue;
                            }
                            return "";
                        }
                        continue;
                    }
                    // A non-blank SPOUSE_PHONE must fit the 18-character ID pattern: a non-zero
                    // digit, five more digits, a year of 18xx, 19xx, 2xxx or 3xxx, a month 01 to
                    // 12, a day, three digits, then a digit or X/x.
                    if (!string.IsNullOrEmpty(SPOUSE_PHONE.Trim()) && !reg4.IsMatch(SPOUSE_PHONE.Trim()))
                    {
                        if (ignoreAnswer == "")
                        {
                            if (MessageBox.Show("第" + showrow + "行 客户 " + CERT_TYPE + " 证件号格式有误，是否忽略该行继续导入？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                ignoreAnswer = "";
                                continue;
                            }
                            return "";
                        }
                        continue;
                    }

                    #endregion
                    // Only rows that pass every check reach this point; 客户编号 and ISBLACK are set
                    // to "", and only the fields listed here are copied.
                    DataRow dr = adddata.NewRow();
                    dr["客户编号"] = "";
                    dr["CUST_NAME"] = data.Rows[i]["贷款客户姓名"].ToString();
                    dr["CERT_TYPE"] = CERT_TYPE;
                    dr["CERT_NO"] = CERT_NO;
                    dr["CERT_ADDR"] = CERT_ADDR;
                    dr["BIRTHDAY"] = BIRTHDAY;
                    dr["SEX"] = SEX;
                    dr["NATION"] = NATION;
                    dr["ETHNIC"] = ETHNIC;
                    dr["POLITICAL"] = POLITICAL;
                    dr["SPOUSE_PHONE"] = SPOUSE_PHONE;
                    dr["LEVEL_OF_EDU"] = LEVEL_OF_EDU;
                    dr["ISBLACK"] = "";
                    adddata.Rows.Add(dr);

                }

                // Zero when the sheet has only the header or every data row was skipped at a
                // prompt.
                if (adddata.Rows.Count < 1)
                {
                    libCommon.MessageBoxShowError("导入excel文件无数据");
                    return null;
                }
                //导入导数据库客户信息表
                string json = JsonConvert.SerializeObject(adddata);
                // Newtonsoft serializes a DataTable as a JSON array with one object per row, keyed
                // by column name, including the unfilled columns.
                int count = AddDataList(json, taskID);
                return count.ToString();
                #endregion

            }
            catch (Exception er)
            {
                // Any exception, such as a missing header or an unreadable file, is reported the
                // same way as a validation error, with a null return.
                libCommon.MessageBoxShowError(er.Message);
                return null;
            }
            finally
            {
                // Runs after every return inside the try, including the early "" returns.
                if (excelStream != null)
                    excelStream.Close();
            }
        }


        /// <summary>
        /// 是否在录屏
        /// </summary>
        public int InvokeFormIsScreen(string taskID)
        {
            // Single quotes are doubled so the name sits inside an SQL string literal; a null
            // taskID is treated as an empty name.
            string sql = "select ltscreenlink from ltscreen where ltscreenname ='" + (taskID ?? "").Replace("'", "''") + "'";
            Customerinfo.operateHelp.dbOperate dbOperate = new Customerinfo.operateHelp.dbOperate();
            DataSet ds = dbOperate.getDataSet(sql);
            // Returns 1 at the first row whose first column is non-blank after trimming; returns
            // -1 when there are no rows or all of them are blank.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string url = ds.Tables[0].Rows[i][0].ToString().Trim();
                if (!string.IsNullOrEmpty(url))
                {
                    return 1;
                }
            }
            return -1;
        }
    }
}
