using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using System.Threading;

namespace Customerinfo.SearchMng
{
    public partial class SearchCenter : UserControl
    {

        #region 整理任务编号
        private string ExportGridText()
        {
            string sql = "";
            try
            {
                dbOperate operate = new dbOperate();
                List<DataRow> removed = new List<DataRow>();
                foreach (DataGridViewRow dr in rightGrid.Rows)
                {
                    if (dr.IsNewRow)
                    {
                        continue;
                    }

                    int var = Convert.ToInt32(dr.Cells["Id"].Value.ToString());

                    if (var >= 1)
                    {
                        sql = sql + var.ToString() + ",";
                        for (int i = 0; i < rightData.Tables[0].Rows.Count; i++)
                        {
                            if (rightData.Tables[0].Rows[i]["Id"].ToString() == var.ToString())
                            {
                                removed.Add(rightData.Tables[0].Rows[i]);
                                break;
                            }
                        }
                    }
                    else
                    {
                        string UserId1 = dr.Cells["UserId"].Value.ToString();
                        string CreatTime1 = dr.Cells["Ctime"].Value.ToString();
                        string CloTime1 = dr.Cells["CloTime"].Value.ToString();
                        string sqla = "";
                        sqla = "select count(Cid) as numa from CustomerMng_TaskList where UserId='" + UserId1.Replace("'", "''") + "' and Ctime<='" + CreatTime1.Replace("'", "''") + "' and CloTime>='" + CloTime1.Replace("'", "''") + "'";

                        string result = operate.GetSingle(sqla).ToString();
                        sql = sql + result + ",";

                        for (int i = 0; i < rightData.Tables[0].Rows.Count; i++)
                        {
                            if (rightData.Tables[0].Rows[i]["UserId"].ToString() == UserId1 && rightData.Tables[0].Rows[i]["Ctime"].ToString() == CreatTime1)
                            {
                                removed.Add(rightData.Tables[0].Rows[i]);
                                break;
                            }
                        }
                    }
                }

                foreach (DataRow row in removed)
                {
                    rightData.Tables[0].Rows.Remove(row);
                }
                if (sql.Length > 1)
                {
                    sql = sql.Substring(0, sql.Length - 1);
                }
                
                return sql;
            }
            catch (Exception Ex)
            {
                throw new Exception(Ex.Message);
            }
        }
        #endregion

        #region 视图改变事件处理
        private void OnViewChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private void OnBlankChanged(object sender, EventArgs e)
        {

        }

        #region 查询事件处理
        private void OnRefreshClick(object sender, EventArgs e)
        {
            try
            {
                
                StartBackgroundWork();


            }
            catch (Exception Ex)
            {
                WriteFileLog(Ex.Message + "窗体加载失败！");
            }
        }
        #endregion

        #region 查询
        private void StartBackgroundWork()
        {
            try
            {
                ArrangeControls();

                statusLabel2.Text = "正在查询，请稍候...";

                if (pageTabButton.Selected)
                {
                    FirstWhereClause = BuildFileName(FirstGridFlags[0], FirstGridFlags[1]);
                    new Thread(LoadDataInBackground).Start();
                }
                else if (TabButton.Selected)
                {
                    ResponseText = BuildFileName(ColumnWidths[0], ColumnWidths[1]);
                    new Thread(LoadDataSet).Start();
                }


            }
            catch (Exception Ex)
            {
                LayoutSearchPanels();
                WriteFileLog(Ex.Message + "查询失败！");
            }
        }


        #endregion

        #region 加载事件
        private void OnLoadClicked(object sender, EventArgs e)
        {
            try
            {

               
                InitializeTasks();

            }
            catch (Exception Ex)
            {
                WriteFileLog(Ex.Message + "窗体加载失败！");
            }
        }
        #endregion

        #region 执行分布
        private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
             m_setOptionsRef(sender, 2);
        }
        #endregion
       
        


        #region 初始化任务列表
        private void InitializeTasks()
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(InitializeTasks));
                    return;
                }
                CommonOperateClass c = new CommonOperateClass();
                uTaskListFinish = c.getNewInstanceNoBorder(uTaskListFinish, 1, 0);
                ResetFilters();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region 重新加载
        private void ReloadAll()
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(ReloadAll));
                    return;
                }
                CommonOperateClass c = new CommonOperateClass();
                taskList = c.getNewInstanceNoBorder(taskList, 0, 0);
                UpdateControlStates();
                initListRecordList();
                RemoveDuplicateTasks();




            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion


        #region 重置页面信息
        private void ResetFilters()
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(ResetFilters));
                    return;
                }

                FirstGridFlags = new int[2];
                CurrentPage = 0;
                pageCount = 0;
                FirstTotalCount = 0;
                LoadRecordDataSet();
                PageSelector.Items.Clear();
                PageSelector.Items.Add(0 + "/" + 0);
                PageSelector.SelectedIndex = 0;
                OperationPanel.Visible = false;
                FilterPanel.Visible = false;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region 重置页面信息
        private void UpdateControlStates()
        {
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(UpdateControlStates));
                    return;
                }

                ColumnWidths = new int[2];
                FailedCount2 = 0;
                SearchTotalPages = 0;
                RetryCount = 0;
                SecondaryPageSelector.Items.Clear();
                SecondaryPageSelector.Items.Add(0 + "/" + 0);
                SecondaryPageSelector.SelectedIndex = 0;
                if (OperationPanel.Visible)
                {
                    OperationPanel.Visible = false;
                }
                if (FilterPanel.Visible)
                {
                    FilterPanel.Visible = false;
                }
                LoadTaskDataSet();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        #region 加载数据
        private void LoadTaskDataSet()
        {
            try
            {
                if (rightData.Tables.Count <= 0)
                {
                    rightData = new DataSet("ds");
                    rightData.Tables.Add();
                }
                else
                {
                    rightData.Tables[0].Rows.Clear();
                }
                FillGridPage(rightGrid, rightData, FailedCount2);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region 加载数据
        private void LoadRecordDataSet()
        {
            try
            {
                if (leftData.Tables.Count <= 0)
                {
                    leftData = new DataSet("ds");
                    leftData.Tables.Add();
                }
                else
                {
                    leftData.Tables[0].Rows.Clear();
                }
                FillGridPage(leftGrid, leftData, CurrentPage);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

    }
}
