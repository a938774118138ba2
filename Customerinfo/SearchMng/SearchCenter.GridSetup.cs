/*
 * Builds and arranges the search control's on-screen layout from configuration held in ConfigUtil.
 * LayoutControls has an event-handler signature and re-centres whichever floating panels are
 * visible whenever it runs. BuildGridColumns and LoadFileComboBoxes both read the same
 * ConfigUtil.m_AllFiledData field list, turning it into grid columns and combo-box rows.
 * ApplyQueryShowSettings reads a comma-separated flag string in which each position shows or hides
 * fixed controls. CheckVersionUpdate picks an upload routine by the configured version name and
 * logs any failure rather than passing it on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BasicInfo;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
    public partial class SearchCenter : UserControl
    {
        /// <summary>
        /// Recomputes positions from the control's current Width and Height, so it can be attached
        /// to any event that changes them.
        /// </summary>
        private void LayoutControls(object o, EventArgs v)
        {
            try
            {
                // The operation panel is stretched to the control's full size before the other
                // panels are centred over it.
                OperationPanel.Height = this.Height;
                OperationPanel.Width = this.Width;

                // Each visible panel is centred horizontally and vertically in the height left
                // after subtracting 95; for example, width 800 with a 400-wide panel gives x =
                // 200, and height 600 with a 205-high panel gives y = (600 - 95 - 205) / 2 = 150.
                // Hidden panels keep their old location.
                if (FooterPanel.Visible == true)
                {
                    FooterPanel.Location = new Point((this.Width - FooterPanel.Width) / 2, (this.Height - 95 - FooterPanel.Height) / 2);
                }

                if (FilterPanel.Visible == true)
                {
                    FilterPanel.Location = new Point((this.Width - FilterPanel.Width) / 2, (this.Height - 95 - FilterPanel.Height) / 2);
                }

                if (advancedPanel.Visible == true)
                {
                    advancedPanel.Location = new Point((this.Width - advancedPanel.Width) / 2, (this.Height - 95 - advancedPanel.Height) / 2);
                }

                // The loading panel's placement is delegated to LayoutPanels and happens only
                // while it is shown.
                if (LoadingPanel.Visible == true)
                {
                    LayoutPanels();
                }

                // Each button's left edge, not its centre, lands at half the width of the panel
                // named here, at the top (y = 0).
                headerDownButton.Location = new Point(downPanel.Width / 2, 0);
                headerUpButton.Location = new Point(downPanel.Width / 2, 0);
                footerDownButton.Location = new Point(Xbu1Cucosm.Width / 2, 0);
                footerUpButton.Location = new Point(downPanel.Width / 2, 0);

            }
            catch (Exception ex) { }
        }

        
        /// <summary>
        /// 按版本设置上传配置
        /// </summary>
        private void CheckVersionUpdate()
        {
            try
            {
                // Only the two version names tested below trigger an upload setup; any other
                // version name leaves the helper unused.
                UpLoadConfigHelp helper = new UpLoadConfigHelp();
                if (ConfigUtil.m_versionName == "政府")
                {
                    helper.UpLoadData(DelayMilliseconds, 300, "10800");
                }
                else if (ConfigUtil.m_versionName == "医药包装")
                {
                    // Same arguments as the branch above, but routed to ShopUpLoadData for the
                    // second version name.
                    helper.ShopUpLoadData(DelayMilliseconds, 300, "10800");
                }
            }
            catch (Exception ex)
            {
                // A failure is written to the file log with the exception message plus a fixed
                // suffix and is not rethrown, so startup continues.
                WriteFileLog(ex.Message + "初始化UploadConfig配置文件出现异常");
            }

         
        }

        /// <summary>
        /// 动态生成左右2个列表的表头
        /// </summary>
        private void BuildGridColumns() {
            try {
                // Each field yields one column in rightGrid and an identical, separately created
                // column in leftGrid, because a column object can belong to only one DataGridView.
                List<filedData> list = ConfigUtil.m_AllFiledData;
                foreach(filedData fd in list)
                {             
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.DataPropertyName = fd.Name;
                    column.HeaderText = fd.Alias;
                    // The column name is the field name with a fixed prefix, and the same name is
                    // used in both grids.
                    column.Name = "HeaderText_"+fd.Name;
                    column.Width = GetFiledDataWidth(fd);
                    column.ReadOnly = true;
                    // A show flag of exactly "1" hides the column; any other value, including an
                    // empty one, leaves it visible. The column is still added, so its data stays
                    // bound.
                    if (GetFiledDataDgvShow(fd) != "1")
                    {
                        column.Visible = true;
                    }
                    else
                    {
                        column.Visible = false;
                    }

                    this.rightGrid.Columns.AddRange(column);

                    DataGridViewTextBoxColumn columnDataGridViewSelf = new DataGridViewTextBoxColumn();
                    columnDataGridViewSelf.DataPropertyName = fd.Name;
                    columnDataGridViewSelf.HeaderText = fd.Alias;
                    columnDataGridViewSelf.Name  = "HeaderText_" + fd.Name;
                    columnDataGridViewSelf.Width = GetFiledDataWidth(fd);
                    columnDataGridViewSelf.ReadOnly = true;
                    if (GetFiledDataDgvShow(fd) != "1")
                    {
                        columnDataGridViewSelf.Visible = true;
                    }
                    else
                    {
                        columnDataGridViewSelf.Visible = false;
                    }

                    this.leftGrid.Columns.AddRange(columnDataGridViewSelf);
                }


            }catch(Exception excep)
            {
                // Any failure reaches the caller as a new Exception that carries only the original
                // message.
                throw new Exception(excep.Message);
            }
        }

        //加载字段信息到起止文件下拉框
        private void LoadFileComboBoxes()
        {
            try
            {
                // The table has two columns: the text shown in the combo box and the field name
                // returned as its value.
                DataTable dt = new DataTable();
                dt.Columns.Add("filed_tableName");
                dt.Columns.Add("w_filed_Name");

                List<filedData> list = ConfigUtil.m_AllFiledData;
                cmbFinishFile.Items.Clear();
                cmbStartFile.Items.Clear();
                // A fixed first row is added before the loop, so the table never has zero rows and
                // SelectedIndex = 0 below is always valid even if no field qualifies.
                DataRow row = dt.NewRow();
                row["filed_tableName"] = "客户名称";
                row["w_filed_Name"] = "客户名称";
                dt.Rows.Add(row);

                foreach (filedData fd in list)
                {
                    // Only fields whose query setting equals the required marker are offered; all
                    // others are skipped.
                    if (GetFiledDataShowQuery(fd) == "必填")
                    {
                        DataRow rowinner = dt.NewRow();
                        rowinner["filed_tableName"] = fd.Alias;
                        rowinner["w_filed_Name"] = fd.Name;
                        dt.Rows.Add(rowinner);
                    }
                }

                cmbFinishFile.DataSource = dt;
                cmbFinishFile.DisplayMember = "filed_tableName";
                cmbFinishFile.ValueMember = "w_filed_Name";
                cmbFinishFile.SelectedIndex = 0;

                // The second box gets a copy of the table; binding both to the same DataTable
                // would share one current position, and choosing in one box would move the other.
                cmbStartFile.DataSource = dt.Copy();
                cmbStartFile.DisplayMember = "filed_tableName";
                cmbStartFile.ValueMember = "w_filed_Name";
                cmbStartFile.SelectedIndex = 0;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private void ApplyQueryShowSettings() {
            try
            {
                // Each comma-separated position controls a fixed set of controls; a value of "1"
                // hides them and any other value shows them. For example "1,0,1" hides
                // SelectAllCheckBox and ExactMatchCheckBox, shows CaseSensitiveCheckBox, and
                // leaves positions 3 to 7 unchanged.
                String Rule = ConfigUtil.m_queryShow;
                string[] ruleArr = Rule.Split(new char[] { ',' });
                // With fewer than eight entries the remaining controls keep their current
                // visibility; entries after the eighth fall through the switch and are ignored.
                for (int m = 0; m < ruleArr.Length; m++)
                {
                switch (m)
                    {
                        case 0:
                            if (ruleArr[m] == "1")
                            {
                                SelectAllCheckBox.Visible = false;
                            }
                            else
                            {
                                SelectAllCheckBox.Visible = true;
                            }
                            break;
                        case 1:
                            if (ruleArr[m] == "1")
                            {
                                CaseSensitiveCheckBox.Visible = false;
                            }
                            else
                            {
                                CaseSensitiveCheckBox.Visible = true;
                            }
                            break;
                        case 2:
                            if (ruleArr[m] == "1")
                            {
                                ExactMatchCheckBox.Visible = false;
                            }
                            else
                            {
                                ExactMatchCheckBox.Visible = true;
                            }
                            break;
                        case 3:
                            if (ruleArr[m] == "1")
                            {
                                IncludeDeletedCheckBox.Visible = false;
                            }
                            else
                            {
                                IncludeDeletedCheckBox.Visible = true;
                            }
                            break;
                        case 4:
                            if (ruleArr[m] == "1")
                            {
                                ShowDetailsCheckBox.Visible = false;
                            }
                            else
                            {
                                ShowDetailsCheckBox.Visible = true;
                            }
                            break;
                        case 5:
                            if (ruleArr[m] == "1")
                            {
                                IncludeArchivedCheckBox.Visible = false;
                            }
                            else
                            {
                                IncludeArchivedCheckBox.Visible = true;
                            }
                            break;
                        case 6:
                            if (ruleArr[m] == "1")
                            {
                                lblResultCount.Visible = false;
                                FilterComboBox.Visible = false;
                            }
                            else
                            {
                                lblResultCount.Visible = true;
                                FilterComboBox.Visible = true;
                                // When shown, this combo box is also reset to its first item,
                                // which needs at least one item or the assignment throws and the
                                // catch stops processing of later positions.
                                FilterComboBox.SelectedIndex = 0;
                            }
                            break;
                        case 7:
                            if (ruleArr[m] == "1")
                            {
                                filterLabel.Visible = false;
                                CategoryComboBox.Visible = false;
                            }
                            else
                            {
                                filterLabel.Visible = true;
                                CategoryComboBox.Visible = true;
                                // Same reset as position 6; both pairs hide and show a label
                                // together with its combo box.
                                CategoryComboBox.SelectedIndex = 0;
                            }
                            break;
                    }

                }
            }catch(Exception ex)
            {
                
            }
  
        }



    }
}
