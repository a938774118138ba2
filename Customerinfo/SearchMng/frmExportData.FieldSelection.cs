/*
 * Builds the field-selection part of the export form. It lays out one checkbox per entry in
 * ExportRows inside ExportScopeGroup, five per row, and pre-checks each box from the columns
 * section of data\BehaviorsREST.xml. It then reads the checked boxes back as field lists in the
 * order the boxes were added. Each checkbox Name is "chk" plus the field name, and the readers
 * recover the field name with Substring(3). StartExport validates the target path, sets ColumnList
 * and optional logging by export type, prepares shared fields, and runs RunExport2 on a new
 * thread. LoadExportOptions restores the format and header settings from the same XML file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BasicInfo;
using Customerinfo.operateHelp;


namespace Customerinfo.SearchMng
{
    public partial class frmExportData : FormBase
    {
        /// <summary>
        /// 行中间件导出，根据每行显示的列数来动态计算点的个数和Y轴坐标
        /// </summary>
        /// <param name="exportFieldCount">导出的字段数</param>
        /// <param name="lineNum">每行显示的个数</param>
        /// <returns></returns>
        public int[] getYPosts(int exportFieldCount, int lineNum)
        {
            try
            {
                int ypostCount = 0;
                // Rounds the row count up, so a partial last row still gets a row: 12 fields at 5
                // per line gives 12 / 5 = 2 with a remainder, so 3 rows. A lineNum of zero throws
                // a divide-by-zero error, which the catch rethrows.
                if (exportFieldCount % lineNum == 0)
                {
                    ypostCount = exportFieldCount / lineNum;
                }
                else
                {
                    ypostCount = exportFieldCount / lineNum + 1;
                }
                int[] yposts = new int[ypostCount];
                for (int i = 0; i < yposts.Length; i++)
                {
                    // Rows start at y = 30 and are spaced 28 pixels apart, so three rows sit at
                    // 30, 58 and 86.
                    yposts[i] = 30 + 28 * i;
                }
                return yposts;
            }
            catch (Exception err)
            {
                // Rethrows as a plain Exception carrying only the original message, not the
                // original exception type.
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// 行中间件导出，根据每行显示的列数来动态计算点的个数和X轴坐标
        /// </summary>
        /// <param name="lineNum">每行显示的个数</param>
        /// <returns></returns>
        public int[] getXPosts(int lineNum)
        {
            try
            {
                int[] xposts = new int[lineNum];
                for (int i = 0; i < xposts.Length; i++)
                {
                    // Columns start at x = 20 and are spaced 98 pixels apart, so five columns sit
                    // at 20, 118, 216, 314 and 412.
                    xposts[i] = 20 + 98 * i;
                }
                return xposts;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// 动态生成Control控件，采用5行中间件形式展示
        /// </summary>
        private void LayoutFieldCheckBoxes()
        {
            try
            {
                // lineNum is the column index within the current row and indexes xposts. lineWide
                // is the row index and indexes yposts.
                int lineNum = 0;
                int lineWide = 0;
                int nControlWide = 0; //每个显示的字符串的显示长度控制
                int lableHeight = 16;

                XmlDocument xd = new XmlDocument();
                string currentDir = (BasicInfo.ExeConfiguration.GetExeConfiguration()).m_currentDir;
                // Drops a trailing backslash from the current directory before appending the data
                // path, so the path never contains a doubled separator.
                xd.Load((currentDir.EndsWith("\\") ? currentDir.Substring(0, currentDir.Length - 1) : currentDir) + "\\data\\BehaviorsREST.xml");

                int[] xposts = getXPosts(5); //初始化列坐标
                // Sizes yposts from ExportRows.Count with the same five per row, so
                // yposts[lineWide] stays in range for every field.
                int[] yposts = getYPosts(ExportRows.Count, 5); //初始化行坐标
                int k = 0;
                foreach (filedData p in ExportRows)
                {
                    // Keeps the column index within 0..4, because xposts holds exactly five
                    // entries.
                    if (lineNum == 5)
                    {
                        lineNum = 0;
                    }

                    CheckBox chk = new CheckBox(); //创建checkBox控件
                    chk.UseVisualStyleBackColor = true;
                    chk.BackColor = Color.Transparent;
                    chk.Location = new Point(xposts[lineNum], yposts[lineWide]); //设置显示的位置
                    chk.Name = "chk" + p.Name;//内容为列名的翻译（英文）
                    // Tag holds the 1-based position of the box. The same number selects the chkN
                    // node in the XML below.
                    chk.Tag = (k + 1);

                    // Width follows alias length: 2 characters gives 48, 3 or 4 gives 72, and 5 or
                    // more, or fewer than 2, gives 84. For example, a 4-character alias gets 72
                    // pixels.
                    if (p.Alias.Length == 2)
                        nControlWide = 48;
                    else if (p.Alias.Length >= 5 || p.Alias.Length <= 2)
                        nControlWide = 84;
                    else
                        nControlWide = 72;

                    chk.Size = new Size(nControlWide, lableHeight);
                    chk.TabIndex = 0;
                    chk.Text = p.Alias; //内容为列名的描述（中文）
                    chk.Enabled = true;
                    // Reads behaviorsConfig/exportData/columns/chkN, where N is the 1-based
                    // position, and checks the box when the text is "true" in any case. If a node
                    // is missing, the chained call throws and layout stops. This box is then not
                    // added, but boxes added earlier stay on the form.
                    chk.Checked = xd.SelectSingleNode("behaviorsConfig").SelectSingleNode("exportData").SelectSingleNode("columns").SelectSingleNode("chk" + (k + 1).ToString()).InnerText.ToLower() == "true";

                    lineNum++;
                    k++;
                    // After every fifth box the column resets and the row advances. For example,
                    // when k reaches 5, the sixth field goes to xposts[0] and yposts[1].
                    if (k % 5 == 0)
                    {
                        lineNum = 0;
                        lineWide++;
                    }

                    this.ExportScopeGroup.Controls.Add(chk);
                }
                xd = null;
            }
            catch (Exception err)
            {
                // Errors here are shown to the user and not propagated, so the form still opens
                // with whatever boxes were laid out.
                MessageBox.Show(err.Message + "initCheckBoxControll程序中出现异常,请联系管理员！");
            }
        }
        #region 方法

        /// <summary>
        /// 单字段导出获取所有勾选并逗号分割
        /// </summary>
        /// <returns></returns>
        private string BuildSelectedFieldList()
        {
            try
            {
                string exportFiledName = "";
                foreach (Control obj in this.ExportScopeGroup.Controls)
                {
                    // Compares the exact runtime type name, so only CheckBox controls match and
                    // any other control in the group is ignored.
                    if (obj.GetType().ToString() == "System.Windows.Forms.CheckBox")
                    {
                        if (((CheckBox)obj).Checked == true)
                        {
                            // Each checked box adds a ",field as alias" pair. For checked boxes
                            // chkA with text X and chkB with text Y, the result after the leading
                            // comma is stripped is "A as X,B as Y".
                            exportFiledName = exportFiledName + "," + ((CheckBox)obj).Name.Substring(3) + " as " + ((CheckBox)obj).Text;
                        }
                    }
                }
                if (exportFiledName != "")
                {
                    // Every pair is written with a leading comma, so only the first character ever
                    // needs removing.
                    if (exportFiledName.Substring(0, 1) == ",")
                    {
                        exportFiledName = exportFiledName.Substring(1);
                    }
                }
                return exportFiledName;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// 行中间件获取所有勾选并逗号分割
        /// </summary>
        /// <returns></returns>
        private string BuildFieldSelectionText()
        {
            try
            {
                string exportFiledName = "";
                foreach (Control obj in this.ExportScopeGroup.Controls)
                {
                    if (obj.GetType().ToString() == "System.Windows.Forms.CheckBox")
                    {
                        if (((CheckBox)obj).Checked == true)
                        {
                            // The first name is written without a comma, so this list holds bare
                            // field names with no aliases.
                            if (exportFiledName == "")
                            {
                                exportFiledName = ((CheckBox)obj).Name.Substring(3);
                            }
                            else
                            {
                                exportFiledName += "," + ((CheckBox)obj).Name.Substring(3);
                            }
                        }
                    }
                }
                if (exportFiledName != "")
                {
                    if (exportFiledName.Substring(0, 1) == ",")
                    {
                        exportFiledName = exportFiledName.Substring(1);
                    }
                }
                return exportFiledName;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// 获取导出的字段
        /// </summary>
        /// <returns></returns>
        private List<string> GetSelectedFieldNames()
        {
            try
            {
                List<string> list_field = new List<string>();
                string fieldName;
                foreach (Control obj in this.ExportScopeGroup.Controls)
                {
                    if (obj.GetType().ToString() == "System.Windows.Forms.CheckBox")
                    {
                        if (((CheckBox)obj).Checked == true)
                        {
                            fieldName = ((CheckBox)obj).Name.Substring(3);
                            list_field.Add(fieldName);
                        }
                    }
                }
                // Appends the format combo's selected index after the field names. Callers must
                // treat the last element as the format, not a field. The value is "-1" when
                // nothing is selected.
                list_field.Add(FormatComboBox.SelectedIndex.ToString());
                return list_field;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// 检查导出路径并启动导出线程
        /// </summary>
        private void StartExport(int exportType)
        {
            try
            {
                // A path that is empty or only whitespace shows a message and aborts before
                // anything is deleted, logged or started.
                if (this.PathTextBox.Text.Trim() == "")
                {
                    MessageBox.Show((ExeConfiguration.GetExeConfiguration()).getText("GeneralInfo_004"),
                        (ExeConfiguration.GetExeConfiguration()).getText("mtsp_Info"),
                        MessageBoxButtons.OK, MessageBoxIcon.Question);

                    return;
                }

                // If the data layer reports an existing entry for this path, the user must
                // confirm. OK deletes the entry, and a failed delete shows a message and aborts.
                // Cancel aborts.
                if (DAOfactory.BehaviorsRESTS.isBehaviorRestExist(this.PathTextBox.Text))
                {
                    if (MessageBox.Show((ExeConfiguration.GetExeConfiguration()).getText("searchMng_001"),
                        (ExeConfiguration.GetExeConfiguration()).getText("mtsp_Info"),
                       MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        try
                        {
                            DAOfactory.BehaviorsRESTS.deleteBehaviors(this.PathTextBox.Text);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(
                                (ExeConfiguration.GetExeConfiguration()).getText("searchMng_002"),
                                (ExeConfiguration.GetExeConfiguration()).getText("mtsp_Info"),
                                MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // The export type selects ColumnList. Type 1 is a whole-table query. Type 2 ends
                // with an open "in (" that is completed elsewhere. Type 3 is the marker
                // "executeSql". Type 4 takes DefaultExportPath. Any other value leaves ColumnList
                // unchanged. Each branch logs only when m_addBehaviorsRest is true.
                if (exportType == 1)
                {
                    ColumnList = "select * from Customerinfo ";
                    if (UpLoadConfigHelp.m_addBehaviorsRest == true)
                    {
                        WriteBehaviorLog((ExeConfiguration.GetExeConfiguration()).getText("searchMng_003"), "Customerinfo",
                            "Export_001");
                    }
                }
                else if (exportType == 2)
                {
                    ColumnList = "select * from Customerinfo where customerno in (";
                    if (UpLoadConfigHelp.m_addBehaviorsRest == true)
                    {
                        WriteBehaviorLog((ExeConfiguration.GetExeConfiguration()).getText("searchMng_004"), "Customerinfo",
                            "Export_002");
                    }
                }
                else if (exportType == 3)
                {
                    ColumnList = "executeSql";
                    if (UpLoadConfigHelp.m_addBehaviorsRest == true)
                    {
                        WriteBehaviorLog((ExeConfiguration.GetExeConfiguration()).getText("searchMng_005"), "Customerinfo",
                           "Export_003");
                    }
                }
                else if (exportType == 4)
                {
                    ColumnList = DefaultExportPath;
                    if (UpLoadConfigHelp.m_addBehaviorsRest == true)
                    {
                        WriteBehaviorLog((ExeConfiguration.GetExeConfiguration()).getText("searchMng_006"), "Customerinfo", CustomTitle);
                    }
                }

                // The selection method is 1 when specific row ids were chosen and 2 otherwise.
                if (m_selectRowIds != "")
                {
                    this.m_selectMethod = 1;
                }
                else
                {
                    this.m_selectMethod = 2;
                }

                // These shared fields are set before the thread starts, so RunExport2 reads them
                // already prepared.
                ComboSelectionCode = ",";
                ExportFilePath = BuildWhereClause(1);
                LayoutControls();

                // The export runs off the UI thread. StartExport returns as soon as the thread has
                // started.
                ExportThread = new Thread(new ThreadStart(RunExport2));
                ExportThread.Start();
            }
            catch (Exception err)
            {
                // ShowExportOptions runs before the error message, for example when the thread
                // fails to start.
                ShowExportOptions();
                MessageBox.Show(err.Message + "StartExport程序中出现异常,请联系管理员！");
            }
        }

        /// <summary>
        /// 获取常用配置数据
        /// </summary>
        private void LoadExportOptions()
        {
            try
            {
                XmlDocument xd = new XmlDocument();
                string currentDir = (BasicInfo.ExeConfiguration.GetExeConfiguration()).m_currentDir;
                xd.Load((currentDir.EndsWith("\\") ? currentDir.Substring(0, currentDir.Length - 1) : currentDir) + "\\data\\BehaviorsREST.xml");

                // exportFormat must be an integer that is a valid combo index. Non-numeric text or
                // an out-of-range index throws, and the catch rethrows it.
                this.FormatComboBox.SelectedIndex = Convert.ToInt32(xd.SelectSingleNode("behaviorsConfig").SelectSingleNode("exportData").SelectSingleNode("exportSetting").SelectSingleNode("exportFormat").InnerText.ToString());
                // The header box is checked only when showHeader reads "true", in any letter case.
                this.HeaderCheckBox.Checked = xd.SelectSingleNode("behaviorsConfig").SelectSingleNode("exportData").SelectSingleNode("exportSetting").SelectSingleNode("showHeader").InnerText.ToLower() == "true";
                xd = null;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }
        #endregion
    }
}
