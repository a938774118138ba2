using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 搜索管理类。
    /// </summary>
    public partial class SearchCenter : UserControl
    {
        /// <summary>
        /// 根据表格行数刷新任务结点的计数信息。
        /// </summary>
        /// <param name="tl">任务结点信息。</param>
        private void RefreshTaskTree(UTaskList tl)
        {
            if (InvokeRequired)//如果调用控件的线程和创建控件的线程不是同一个则为True
            {
                Action<UTaskList> act = RefreshTaskTree;
                Invoke(act, new object[] { tl });
                return;
            }
            try
            {
                int selectindex = 0;
                int indexCount = 0;
                int indexN = 0;
                int tempN = 0;
                List<MD_TaskInfo> list = new List<MD_TaskInfo>();//任务动态数组
                List<USubTaskNode> list_S = null;//选中任务动态数组
                if (!this.pageTabButton.Selected)
                {
                    selectindex = ColumnWidths[0];
                    tempN = this.rightGrid.Rows.Count;
                }
                else
                {
                    selectindex = FirstGridFlags[0];
                    tempN = this.leftGrid.Rows.Count;
                }

                if (tl.m_intFocusType != 0)
                {
                    for (indexN = 0; indexN < tl.Nodes.Count; indexN++)
                    {
                        //选中的。
                        list_S = ((UTaskNode)tl.Nodes[indexN]).GetSelectSubTask();
                        if (list_S.Count <= 0)
                            continue;
                        for (indexCount = 0; indexCount < list_S.Count; indexCount++)
                        {
                            if (list_S[indexCount].m_TaskInfo.ID != selectindex)
                                continue;
                            list = ((UTaskNode)tl.Nodes[indexN]).m_TaskList;
                            list[0].FinishCount = list[0].FinishCount - tempN;
                            list[0].SearchCount = list[0].SearchCount - tempN;
                            if (list[0].FinishCount < 0)
                                list[0].FinishCount = 0;
                            if (list[0].SearchCount < 0)
                                list[0].SearchCount = 0;
                            ((UTaskNode)tl.Nodes[indexN]).m_intShowType = 0;
                            ((UTaskNode)tl.Nodes[indexN]).m_TaskList = list;
                            if (this.pageTabButton.Selected)
                                list_S[indexCount].m_TaskInfo.SearchCount = list_S[indexCount].m_TaskInfo.SearchCount - tempN;
                            list_S[indexCount].m_TaskInfo.FinishCount = list_S[indexCount].m_TaskInfo.FinishCount - tempN;
                            if (list_S[indexCount].m_TaskInfo.SearchCount < 0)
                                list_S[indexCount].m_TaskInfo.SearchCount = 0;
                            if (list_S[indexCount].m_TaskInfo.FinishCount < 0)
                                list_S[indexCount].m_TaskInfo.FinishCount = 0;
                            ((UTaskNode)tl.Nodes[indexN]).ReflashTask();
                            break;
                        }
                    }
                }
                else
                {
                    for (indexN = 0; indexN < tl.Nodes.Count; indexN++)
                    {
                        if (((UTaskNode)tl.Nodes[indexN]).GetRootTaskID() != selectindex)
                            continue;
                        list = ((UTaskNode)tl.Nodes[indexN]).m_TaskList;
                        list[0].FinishCount = list[0].FinishCount - tempN;
                        if (this.pageTabButton.Selected)
                            list[0].SearchCount = list[0].SearchCount - tempN;
                        if (list[0].FinishCount < 0)
                            list[0].FinishCount = 0;
                        if (list[0].SearchCount < 0)
                            list[0].SearchCount = 0;
                        ((UTaskNode)tl.Nodes[indexN]).m_TaskList = list;
                        ((UTaskNode)tl.Nodes[indexN]).ReflashTask();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 根据左侧表格的信息刷新页码下拉框。
        /// </summary>
        private void FillFirstComboBox()
        {
            int int_count = 0;
            try
            {
                if (pageCount == 1)
                {
                    //如果当前整体是选中状态，那么计数也要修改。
                    if (this.leftGrid.Rows.Count == this.leftGrid.SelectedRows.Count)
                    {
                        pageCount = 0;
                        CurrentPage = 1;
                        this.PageSelector.Items.Clear();
                        this.PageSelector.Items.Add(string.Concat(0, "Tag", 0));
                        this.PageSelector.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (this.leftGrid.Rows.Count == this.leftGrid.SelectedRows.Count)
                    {
                        pageCount--;
                        if (CurrentPage > pageCount && pageCount > 0)
                            CurrentPage = pageCount;
                        this.PageSelector.Items.Clear();
                        for (int_count = 1; int_count <= pageCount; int_count++)
                        {
                            this.PageSelector.Items.Add(string.Concat(int_count, "Tag", pageCount));
                        }
                        this.PageSelector.SelectedIndex = CurrentPage - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 根据右侧表格的信息刷新页码下拉框。
        /// </summary>
        private void FillSecondComboBox()
        {
            int int_count = 0;
            try
            {
                if (SearchTotalPages == 1)
                {
                    //如果当前整体是选中状态，那么计数也要修改。
                    if (this.rightGrid.Rows.Count == this.rightGrid.SelectedRows.Count)
                    {
                        SearchTotalPages = 0;
                        FailedCount2 = 1;
                        this.SecondaryPageSelector.Items.Clear();
                        this.SecondaryPageSelector.Items.Add(string.Concat(0, "Tag", 0));
                        this.SecondaryPageSelector.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (this.rightGrid.Rows.Count == this.rightGrid.SelectedRows.Count)
                    {
                        SearchTotalPages--;
                        if (FailedCount2 > SearchTotalPages && SearchTotalPages > 0)
                            FailedCount2 = SearchTotalPages;
                        this.SecondaryPageSelector.Items.Clear();
                        for (int_count = 1; int_count <= SearchTotalPages; int_count++)
                        {
                            this.SecondaryPageSelector.Items.Add(string.Concat(int_count, "Tag", SearchTotalPages));
                        }
                        this.SecondaryPageSelector.SelectedIndex = FailedCount2 - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 获取表格中的用户名，并从数据集中移除对应的行。
        /// </summary>
        /// <returns>获取的结果集。</returns>
        private string BuildGridRowsText()
        {
            string reStr = "";
            try
            {
                List<string> values = new List<string>();
                foreach (DataGridViewRow dgvr in (leftGrid.Rows))
                {
                    if (dgvr.IsNewRow)
                        continue;
                    values.Add(dgvr.Cells["UserName"].Value.ToString());
                }
                foreach (string strValue in values)
                {
                    int index = 0;
                    reStr = reStr + strValue + "|";
                    for (index = 0; index < leftData.Tables[0].Rows.Count; index++)
                    {
                        if (leftData.Tables[0].Rows[index]["UserName"].ToString() == strValue)
                        {
                            leftData.Tables[0].Rows.RemoveAt(index);
                            break;
                        }
                    }
                }
                if (reStr.Length > 1)
                    reStr = reStr.Substring(0, reStr.Length - 1);
                return reStr;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
