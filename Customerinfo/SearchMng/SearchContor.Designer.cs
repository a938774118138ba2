namespace Customerinfo.SearchMng
{
    public partial class SearchContor : global::System.Windows.Forms.UserControl
    {
        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildPageQuery(int caseId)
        {
            int count = 0;
            string sql = "";
            global::Customerinfo.operateHelp.dbOperate operate = default;
            object[] parts = default;
            try
            {
                operate = new global::Customerinfo.operateHelp.dbOperate();
                sql = "select GUID from t_file where caseguid='" + caseId + "'";
                global::System.Data.DataTable fileTable = operate.ExecuteQuery(sql);
                for (int i = 0; i < fileTable.Rows.Count; i++)
                {
                    sql = "" + fileTable.Rows[i][0].ToString();
                    count = global::System.Convert.ToInt32(operate.GetSingle(sql));
                    if (!(fileTable.Rows[i][""].ToString() == ""))
                    {
                        parts = new object[7];
                        parts[0] = "";
                        parts[1] = count.ToString();
                        parts[2] = "','";
                        parts[3] = count.ToString();
                        parts[4] = "','";
                        parts[5] = global::System.Convert.ToString(fileTable.Rows[i][0]);
                        parts[6] = "')";
                    }
                    else
                    {
                        parts = new object[5];
                        parts[0] = "";
                        parts[1] = count.ToString();
                        parts[2] = "','";
                        parts[3] = global::System.Convert.ToString(fileTable.Rows[i][0]);
                        parts[4] = "')";
                    }
                    sql = string.Concat(parts);
                    operate.ExecuteSql(sql);
                }

                sql = "select count(1) from t_files where caseguid=" + caseId;
                global::System.Data.DataTable folderTable = operate.ExecuteQuery(sql);
                for (int i = 0; i < folderTable.Rows.Count; i++)
                {
                    sql = "" + folderTable.Rows[i][0].ToString() + "";
                    count = global::System.Convert.ToInt32(operate.GetSingle(sql));
                    if (!(folderTable.Rows[i][""].ToString() == ""))
                    {
                        parts = new object[7];
                        parts[0] = "";
                        parts[1] = count.ToString();
                        parts[2] = "','";
                        parts[3] = count.ToString();
                        parts[4] = "','";
                        parts[5] = global::System.Convert.ToString(folderTable.Rows[i][0]);
                        parts[6] = "')";
                    }
                    else
                    {
                        parts = new object[5];
                        parts[0] = "";
                        parts[1] = count.ToString();
                        parts[2] = "','";
                        parts[3] = global::System.Convert.ToString(folderTable.Rows[i][0]);
                        parts[4] = "')";
                    }
                    sql = string.Concat(parts);
                    operate.ExecuteSql(sql);
                }
            }
            catch (global::System.Exception ex) { throw new global::System.Exception(ex.Message); }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string BuildColumnList(
            global::System.Data.DataTable table,
            string columnName)
        {
            string sql = "";
            int batchCount = 0;
            string idList = "";
            try
            {
                string lastValue = "";
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    if (table.Rows[i][columnName].ToString().Trim() == "")
                        continue;
                    if (!(table.Rows[i][columnName].ToString().Trim() == lastValue))
                    {
                        lastValue = table.Rows[i][columnName].ToString().Trim();
                        continue;
                    }
                    batchCount++;
                    idList = idList + table.Rows[i][""].ToString().Trim() + "";
                    if (!(batchCount < 200))
                    {
                        sql = "" + idList.Substring(0, idList.Length - 1) + "";
                        this.dataOperator.ExecuteSql(sql);
                        batchCount = 0;
                        idList = "";
                    }
                }
                if (!(batchCount <= 0))
                {
                    sql = "" + idList.Substring(0, idList.Length - 1) + "";
                    this.dataOperator.ExecuteSql(sql);
                }
                if (lastValue == "")
                    return table.Rows[table.Rows.Count - 1][columnName].ToString();
                return lastValue;
            }
            catch (global::System.Exception ex) { throw new global::System.Exception(ex.Message); }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BindGridPage(global::System.Windows.Forms.DataGridView grid, global::System.Data.DataSet source, int pageIndex)
        {
            global::System.Data.DataColumn serialColumn = default;
            int seed;
            try
            {
                global::System.Data.DataTable pageTable = new global::System.Data.DataTable();
                serialColumn = new global::System.Data.DataColumn();
                serialColumn.ColumnName = "CaseId";
                serialColumn.AutoIncrement = true;
                if (pageIndex <= 1)
                    seed = 1;
                else
                    seed = (pageIndex - 1) * global::Customerinfo.operateHelp.PublicData.DataNum + 1;
                serialColumn.AutoIncrementSeed = seed;
                serialColumn.AutoIncrementStep = 1L;
                pageTable.Columns.Add(serialColumn);
                pageTable.Merge(source.Tables[0]);
                source.Tables.Clear();
                source.Tables.Add(pageTable);
                grid.DataSource = pageTable;
                grid.Refresh();
            }
            catch (global::System.Exception ex) { throw new global::System.Exception(ex.Message); }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeSearch2()
        {
            global::Customerinfo.operateHelp.CommonOperateClass commonOperate = default;
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new global::Customerinfo.SearchMng.SearchContor.PageLoader(this.InitializeSearch2));
                    return;
                }
                commonOperate = new global::Customerinfo.operateHelp.CommonOperateClass();
                this.uTaskListFinish = commonOperate.InitTaskList(this.uTaskListFinish, 1, 0);
                this.currentPage = 0;
                this.CurrentPage = 0;
                this.PageSize = 0;
                this.dataSet = new global::System.Data.DataSet("");
                this.dataSet.Tables.Add(new global::System.Data.DataTable());
                this.BindGridPage(this.resultGrid, this.dataSet, this.currentPage);
                this.pageSelector.Items.Clear();
                this.pageSelector.Items.Add(string.Concat(0, "", 0));
                this.pageSelector.SelectedIndex = 0;
            }
            catch (global::System.Exception ex) { throw new global::System.Exception(ex.Message); }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDataError(
            object sender,
            global::System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            try {
            }
            catch (global::System.Exception) { }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCellMouseClick(
            object sender,
            global::System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            global::System.Collections.Generic.List<Customerinfo.operateHelp.filedData> fieldList = global::Customerinfo.operateHelp.ConfigUtil.m_AllFiledData;
            BusinessUtil.WriteToWeb(this.resultGrid, this.Browser, fieldList);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(
            global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCellPainting(
            object sender,
            global::System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            try {
            #region 绘制角标
            if (e.RowIndex == -1)
                return;
            if (this.resultGrid.Rows[e.RowIndex].IsNewRow)
                return;

            if (!(e.RowIndex == -1 || e.ColumnIndex != 0))
            {
                using (global::System.Drawing.Brush gridBrush = new global::System.Drawing.SolidBrush(this.resultGrid.GridColor))
                using (global::System.Drawing.Brush backBrush = new global::System.Drawing.SolidBrush(e.CellStyle.BackColor))
                {
                    using (global::System.Drawing.Pen gridPen = new global::System.Drawing.Pen(gridBrush))
                    {
                        e.Graphics.FillRectangle(backBrush, e.CellBounds);
                        e.Graphics.DrawLine(gridPen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                        if (!(e.Value == null))
                        {
                            e.Graphics.FillEllipse(new global::System.Drawing.SolidBrush(Customerinfo.operateHelp.PublicData.SelectRow), e.CellBounds.X + 2, e.CellBounds.Y + 5, 10, 10);
                            e.CellStyle.SelectionBackColor = global::Customerinfo.operateHelp.PublicData.SelectRow;
                        }
                    }
                    e.Handled = true;
                }
            }
            #endregion
            }
            catch (global::System.Exception ex) { global::System.Windows.Forms.MessageBox.Show(ex.Message + ""); }
        }
    }
}
