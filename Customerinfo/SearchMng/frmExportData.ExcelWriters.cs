/*
 * Turns DataTable query results into row slices, a fixed-layout table and NPOI .xls workbooks for
 * the export form. Column selection uses a suffix handshake. DtSelectByComns renames the columns
 * listed in a "source as alias" string to the alias plus 工商年报. regTableToExcel then writes only
 * the columns that carry that suffix and renames them back from ColumnList. DtSelectByComns must
 * therefore run first, or the workbook gets a header row and data rows with no cells. The static
 * helpers rethrow failures as a new Exception that holds only the message.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Customerinfo.SearchMng
{
    public partial class frmExportData : FormBase
    {
        private void OnSelectAllCheckedChanged(object sender, EventArgs e)
        {
            // Flips the header check box on every call, whatever its current state.
            if (HeaderCheckBox.Checked == true)
            {
                HeaderCheckBox.Checked = false;
            }
            else
            {
                HeaderCheckBox.Checked = true;
            }
        }
        //分页方法
        public static DataTable DtSelectTop(int startItem, int endTtem, DataTable oDT)
        {
            try
            {
                DataTable oDTnew = null;
                DataRow[] oDRArr;
                int i;

                // endTtem is inclusive here and clamped to the last index: with 10 rows, start 2
                // and end 20, end becomes 9 and rows 2 through 9 are copied. An empty table clamps
                // end to -1, so nothing is copied.
                if (oDT.Rows.Count <= endTtem)
                {
                    endTtem = oDT.Rows.Count - 1;
                }
                //得到列
                oDTnew = oDT.Clone();
                oDRArr = oDT.Select();
                //添加行
                for (i = startItem; i <= endTtem; i++)
                {
                    oDTnew.ImportRow(oDRArr[i]);
                }

                return oDTnew;
            }
            catch (System.Exception Ex)
            {
                throw new Exception(Ex.Message);
            }
        }
        /// <summary>
        /// 得到数据表的入辽片断
        /// </summary>
        /// <param name="startItem">起始记录号</param>
        /// <param name="endTtem">终止记录号</param>
        /// <param name="oDT">要操作的原始表</param>
        /// <returns>返回操作后的新表</returns>
        public static DataTable getCsvDtData(int startItem, int endTtem, DataTable oDT)
        {
            try
            {
                DataTable oDTnew = null;
                int i;
                DataRow dr;

                // Unlike DtSelectTop, endTtem is exclusive here and clamped to Rows.Count: with 10
                // rows, start 0 and end 50, rows 0 through 9 are read.
                if (oDT.Rows.Count < endTtem)
                {
                    endTtem = oDT.Rows.Count;
                }

                //构造一个新表
                oDTnew = new DataTable();
                // The nine output columns are fixed. The loop fills them from Ent_Name,
                // ApprovalFlag, SortKey, Ent_Status, Status_Cause, Ent_No and Address, so oDT must
                // contain all of these.
                oDTnew.Columns.Add("Ent_Name");
                oDTnew.Columns.Add("展示状态");
                oDTnew.Columns.Add("序号");
                oDTnew.Columns.Add("企业状态");
                oDTnew.Columns.Add("吊销");
                oDTnew.Columns.Add("Ent_No");
                oDTnew.Columns.Add("经营地址");
                oDTnew.Columns.Add("1#");
                oDTnew.Columns.Add("2#");
                for (i = startItem; i < endTtem; i++)
                {
                    // Rows with an empty or DBNull Ent_No or SortKey are skipped. This also
                    // ensures SortKey has at least one character for the Substring calls below.
                    if (oDT.Rows[i]["Ent_No"].ToString() == "" || oDT.Rows[i]["SortKey"].ToString() == "")
                    {
                        continue;
                    }
                    dr = oDTnew.NewRow();
                    dr["Ent_Name"] = oDT.Rows[i]["Ent_Name"].ToString();
                    dr["展示状态"] = oDT.Rows[i]["ApprovalFlag"].ToString();
                    dr["序号"] = oDT.Rows[i]["SortKey"].ToString();
                    dr["企业状态"] = oDT.Rows[i]["Ent_Status"].ToString();
                    dr["吊销"] = oDT.Rows[i]["Status_Cause"].ToString();
                    dr["Ent_No"] = oDT.Rows[i]["Ent_No"].ToString();
                    dr["经营地址"] = oDT.Rows[i]["Address"].ToString();
                    // 1# and 2# hold the first and last characters of SortKey: "A123B" gives "A"
                    // and "B", and a one-character key gives the same character in both.
                    dr["1#"] = oDT.Rows[i]["SortKey"].ToString().Substring(0, 1);
                    dr["2#"] = oDT.Rows[i]["SortKey"].ToString().Substring(oDT.Rows[i]["SortKey"].ToString().Length - 1, 1);

                    oDTnew.Rows.Add(dr);
                }

                return oDTnew;
            }
            catch (System.Exception Ex)
            {
                throw new Exception(Ex.Message);
            }
        }

        /// <summary>
        ///另存为Execl
        /// </summary>
        /// <param name="dt">要导出的表数据</param>
        /// <param name="url">地址址</param>
        public void dataToExcel(DataTable dt, string url)
        {
            try
            {
                // HSSFWorkbook writes the binary .xls format. Row 0 holds the column names, and
                // data row i goes to sheet row i + 1.
                NPOI.SS.UserModel.IWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
                NPOI.SS.UserModel.ISheet sheet = workbook.CreateSheet("Sheet1");
                NPOI.HSSF.UserModel.HSSFRow HSSFRow = sheet.CreateRow(0) as NPOI.HSSF.UserModel.HSSFRow;

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    HSSFRow.CreateCell(i).SetCellValue(dt.Columns[i].ToString());
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    NPOI.SS.UserModel.IRow rowtemp = sheet.CreateRow(i + 1);
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Text longer than 1024 characters is cut to 1024, and the cut value is
                        // written back into dt, so the caller's table changes too.
                        if (dt.Rows[i][j].ToString().Length > 1024)
                        {
                            dt.Rows[i][j] = dt.Rows[i][j].ToString().Substring(0, 1024);
                        }
                        rowtemp.CreateCell(j).SetCellValue(dt.Rows[i][j].ToString());
                    }
                }

                using (System.IO.FileStream stream = System.IO.File.Create(url))
                {
                    workbook.Write(stream);
                    stream.Close();
                    stream.Dispose();
                }
            }
            catch (Exception er)
            {
                throw new Exception(er.Message);
            }
        }

        //导出Excel
        public void regTableToExcel(DataTable dt, string url)
        {
            try
            {
                NPOI.SS.UserModel.IWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
                NPOI.SS.UserModel.ISheet sheet = workbook.CreateSheet("Sheet1");
                NPOI.HSSF.UserModel.HSSFRow HSSFRow = sheet.CreateRow(0) as NPOI.HSSF.UserModel.HSSFRow;

                //将标题头字段的名字添加至Excel
                int exportColumn = 0;
                // exportColumn packs the marked columns into consecutive cells: with columns A,
                // B工商年报, C and D工商年报, B goes to cell 0 and D to cell 1.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName.Contains("工商年报"))
                    {
                        string str = dt.Columns[i].ColumnName.Replace("工商年报", "");
                        HSSFRow.CreateCell(exportColumn).SetCellValue(str);
                        exportColumn++;
                    }
                }

                //将表中的数据添加至Excel
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // j advances the same way as exportColumn, so each data cell lines up under
                    // its header.
                    int j = 0;
                    NPOI.SS.UserModel.IRow rowtemp = sheet.CreateRow(i + 1);
                    for (int k = 0; k < dt.Columns.Count; k++)
                    {
                        if (dt.Columns[k].ColumnName.Contains("工商年报"))
                        {
                            if (dt.Rows[i][k].ToString().Length > 1024)
                            {
                                dt.Rows[i][k] = dt.Rows[i][k].ToString().Substring(0, 1024);
                            }
                            rowtemp.CreateCell(j).SetCellValue(dt.Rows[i][k].ToString());
                            j++;
                        }
                    }
                }

                //还原列名
                string[] cellname = this.ColumnList.Split(',');
                // This runs after the workbook is built, so it renames columns in dt and
                // dsRegisteredcapital but not in the file. Each marked column loses the suffix and
                // then takes the text before " as " from the first ColumnList entry containing
                // that name, reading "+" as a space. For example, the entry "Ent_Name+as+名称" turns
                // 名称工商年报 into Ent_Name.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (dt.Columns[i].ColumnName.Contains("工商年报"))
                    {
                        string fieldName = dt.Columns[i].ColumnName.Replace("工商年报", "");
                        dt.Columns[i].ColumnName = fieldName;
                        for (int j = 0; j < cellname.Length; j++)
                        {
                            if (cellname[j].Contains(fieldName))
                            {
                                cellname[j] = cellname[j].Replace("+", " ");
                                string[] names = cellname[j].Split(new string[] { " as " }, StringSplitOptions.None);
                                dt.Columns[i].ColumnName = names[0];
                                // dsRegisteredcapital.Tables[0] is renamed by the same position i
                                // as dt.
                                this.dsRegisteredcapital.Tables[0].Columns[i].ColumnName = names[0];
                                break;
                            }
                        }
                    }
                }

                // A failed write shows a message naming url, and any other failure shows the
                // exception text. Neither is rethrown, so the method returns normally either way.
                try
                {
                    using (System.IO.FileStream stream = System.IO.File.Create(url))
                    {
                        workbook.Write(stream);
                        stream.Close();
                        stream.Dispose();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(url + " 文件写入失败！");
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er + " 导出失败！");
            }
        }

        //根据配置字符串重命名匹配的列
        public static DataTable DtSelectByComns(DataTable oDT, string sqlStr)
        {

            try
            {
                // sqlStr is a comma-separated list of "source as alias" entries in which "+"
                // stands for a space.
                string[] comnsStr = sqlStr.Split(',');
                for (int j = 0; j < oDT.Columns.Count; j++)
                {
                    for (int k = 0; k < comnsStr.Length; k++)
                    {
                        // "ent_name+as+名称" becomes "ent_name as 名称" and splits into "ent_name" and
                        // "名称". A column named " Ent_Name " matches after trimming and lowercasing
                        // and is renamed 名称工商年报.
                        comnsStr[k] = comnsStr[k].Replace("+", " ");
                        string[] splits = comnsStr[k].Split(new string[] { " as " }, StringSplitOptions.None);
                        // If a matching entry has no " as ", splits has one element, so splits[1]
                        // throws and the error surfaces as the rethrown Exception.
                        if (splits[0].ToLower() == oDT.Columns[j].ToString().Trim().ToLower())
                        {
                            // The first matching entry wins. oDT is renamed in place, and the same
                            // instance is returned.
                            oDT.Columns[j].ColumnName = splits[1] + "工商年报";
                            break;
                        }
                    }
                }
                return oDT;
            }
            catch (System.Exception Ex)
            {
                throw new Exception(Ex.Message);
            }
        }
    }
}
