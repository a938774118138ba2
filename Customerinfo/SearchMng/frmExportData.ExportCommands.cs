/*
 * Handles the export dialog: it switches tabs and panels, keeps three path text boxes in step,
 * picks save paths with a SaveFileDialog, and starts export work on a background thread. Each
 * export handler runs the same checks in order: a non-empty path, a file-in-use prompt that can
 * delete the file, and a non-empty column list. It then optionally logs the action, fills shared
 * fields such as ColumnList, ExportFilePath and DefaultExportPath, and calls LayoutControls. Last,
 * it stores a new thread in ExportThread and hands it to WorkThreadStart. Any exception is caught
 * and shown through ShowMessages rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using BasicInfo;
namespace Customerinfo.SearchMng
{
    /// <summary>
    /// 数据导出
    /// </summary>
    public partial class frmExportData : FormBase
    {
        #region 分页显示
        /// <summary>
        /// Resets the dialog to its summary view: the second tab is clicked, the other two are
        /// deselected, both links and three panels are hidden, and SummaryPanel fills a fixed
        /// 562x262 window.
        /// </summary>
        private void ApplyFormLayout(object sender, EventArgs e)
        {
            PerFormTabBtnClick(SecondTabButton);
            SetTabBtnUnSelected(ThirdTabButton);
            SetTabBtnUnSelected(FirstTabButton);
            SetVisile(OpenFolderLink, false);
            SetVisile(ExportNowLink, false);
            this.Cursor = Cursors.Default;
            this.Size = new System.Drawing.Size(562, 262);
            SetDock(SummaryPanel, DockStyle.Fill);
            SetVisile(panelBasicPath, false);
            SetVisile(panelFields, false);
            SetVisile(panelTemplatePath, false);
            SetVisile(SummaryPanel, true);
        }

        /// <summary>
        /// The four tab handlers differ only in the index (1 to 4) they pass to StartExport.
        /// </summary>
        private void ShowTabOne(object sender, EventArgs e)
        {
            StartExport(1);
        }

        private void ShowTabTwo(object sender, EventArgs e)
        {
            StartExport(2);
        }

        private void ShowTabThree(object sender, EventArgs e)
        {
            StartExport(3);
        }

        private void ShowTabFour(object sender, EventArgs e)
        {
            StartExport(4);
        }

        private void CloseDialog(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 数据导出
        private void SyncSourceText(object sender, EventArgs e)
        {
            // Writes the box's own text back into it; no other control changes.
            SetText(ExportNameTextBox, GetText(ExportNameTextBox));
        }

        private void SyncTextBoxesFromTarget(object sender, EventArgs e)
        {
            // The three Sync handlers keep PathTextBox, ExportPathTextBox and SearchTextBox equal:
            // each copies its named source box into the other two.
            SetText(PathTextBox, GetText(ExportPathTextBox));
            SetText(SearchTextBox, GetText(ExportPathTextBox));
        }

        private void SyncTextBoxesFromBackup(object sender, EventArgs e)
        {
            SetText(ExportPathTextBox, GetText(PathTextBox));
            SetText(SearchTextBox, GetText(PathTextBox));
        }

        private void SyncTextBoxesFromOutput(object sender, EventArgs e)
        {
            SetText(PathTextBox, GetText(SearchTextBox));
            SetText(ExportPathTextBox, GetText(SearchTextBox));
        }
        //保存文件路径
        private void ChooseTargetFile(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sf = new SaveFileDialog();
                if (ThirdTabButton.Selected)
                {
                    sf.Filter = "所有文件(*.*)|*.*";
                }
                // The dialog's return value is ignored; cancelling leaves FileName empty, so the
                // length check below decides whether a path was chosen.
                sf.ShowDialog();
                if (sf.FileName.Length != 0)
                {
                    SetText(ExportPathTextBox, sf.FileName);
                }
                else
                {
                    // On cancel the box is set to its current text, so the previous path stays.
                    SetText(ExportPathTextBox, GetText(ExportPathTextBox));
                }
            }
            catch (Exception E)
            {
                ShowMessages(NullPromptAndErroInfo(GetErrorMessages(E), "打开文件存储路径失败"));
            }
        }
        //保存文件路径
        private void ChooseOutputFile(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sf = new SaveFileDialog();
                // Both branches set the same all-files filter, so the tab selection does not
                // change the dialog.
                if (!ThirdTabButton.Selected)
                {
                    sf.Filter = "所有文件(*.*)|*.*";
                }
                else
                {
                    sf.Filter = "所有文件(*.*)|*.*";
                }
                sf.ShowDialog();
                if (sf.FileName.Length != 0)
                {
                    SetText(SearchTextBox, sf.FileName);
                }
                else
                {
                    // On cancel, SearchTextBox is filled from ExportPathTextBox rather than
                    // keeping its own previous value.
                    SetText(SearchTextBox, GetText(ExportPathTextBox));
                }
            }
            catch (Exception E)
            {
                ShowMessages(NullPromptAndErroInfo(GetErrorMessages(E), "打开文件存储路径失败"));
            }
        }
        //保存文件路径
        private void ChooseBackupFile(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sf = new SaveFileDialog();
                if (FirstTabButton.Selected)
                {
                    sf.Filter = "所有文件(*.*)|*.*";
                }
                sf.ShowDialog();
                if (sf.FileName.Length != 0)
                {
                    SetText(PathTextBox, sf.FileName);
                }
                else
                {
                    SetText(PathTextBox, GetText(PathTextBox));
                }
            }
            catch (Exception E)
            {
                ShowMessages(NullPromptAndErroInfo(GetErrorMessages(E), "打开文件存储路径失败"));
            }
        }
        //保存文件路径
        private void ChooseSourceFile(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sf = new SaveFileDialog();
                // The filter is only set while the second tab is selected; otherwise the dialog
                // uses its default filter.
                if (SecondTabButton.Selected)
                {
                    if (CsvFormatRadio.Checked)
                    {
                        sf.Filter = "所有文件(*.*)|*.*";
                    }
                    else if (ExcelFormatRadio.Checked)
                    {
                        sf.Filter = "所有文件(*.*)|*.*";
                    }
                }
                sf.ShowDialog();
                if (sf.FileName.Length != 0)
                {
                    // On cancel nothing is written, so ExportNameTextBox keeps its old path.
                    SetText(ExportNameTextBox, sf.FileName);
                }
            }
            catch (Exception E)
            {
                ShowMessages(NullPromptAndErroInfo(GetErrorMessages(E), "打开文件存储路径失败"));
            }
        }
        //高级查询导出数据
        private void RunSourceExport(object sender, EventArgs e)
        {
            try
            {
                // The path is normalised with BaseFunction.NulltoStr before the empty check; an
                // empty result stops the export with a prompt.
                if (BaseFunction.NulltoStr(GetText(ExportNameTextBox)) == "")
                {
                    MessageBoxShow("请选择保存路径", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                // When IsFileOpen reports the target in use, the user may confirm deletion; Cancel
                // aborts, and a DeleteFile exception shows a prompt and aborts too.
                if (IsFileOpen(GetText(ExportNameTextBox)))
                {
                    DialogResult result = MessageBoxShow("文件已经被打开，需要关闭文件,是否继续?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.OK)
                    {
                        try
                        {
                            DeleteFile(GetText(ExportNameTextBox));
                        }
                        catch (Exception)
                        {
                            MessageBoxShow("文件已经被打开，请关闭文件!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return;
                        }

                    }
                    else
                    {
                        return;
                    }
                }
                // LayoutControls runs after validation and before the format choice, so it has
                // already run even if neither format radio is checked and no thread starts.
                LayoutControls();

                // The export type code goes to SetInfomation before the thread starts.
                // CsvFormatRadio selects code "1" and RunExport; ExcelFormatRadio selects code "2"
                // and ExportInBatches.
                if (CsvFormatRadio.Checked)//excel 2007
                {
                    SetInfomation("导出类型", "1");
                    this.ExportThread = new System.Threading.Thread(new System.Threading.ThreadStart(RunExport));
                    WorkThreadStart(ExportThread);
                }
                else if (ExcelFormatRadio.Checked)//Excel 2003
                {
                    SetInfomation("导出类型", "2");
                    this.ExportThread = new System.Threading.Thread(new System.Threading.ThreadStart(ExportInBatches));
                    WorkThreadStart(ExportThread);
                }
            }
            catch (Exception E)
            {
                ShowMessages(NullPromptAndErroInfo(GetErrorMessages(E), "高级查询点击数据导出失败"));
            }
        }

        //近期查询导出数据
        private void RunTargetExport(object sender, EventArgs e)
        {
            // Holds whichever exception was caught so the outer handler can pass it to
            // GetErrorMessages.
            Exception ex;
            try
            {
                if (BaseFunction.NulltoStr(GetText(ExportPathTextBox)) == "")
                {
                    MessageBoxShow("请选择保存路径", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                if (IsFileOpen(GetText(ExportPathTextBox)))
                {
                    DialogResult result = MessageBoxShow("文件已经被打开，需要关闭文件,是否继续?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.OK)
                    {
                        try
                        {
                            DeleteFile(GetText(ExportPathTextBox));
                        }
                        catch (Exception Es)
                        {
                            ex = Es;
                            MessageBoxShow("文件已经被打开，请关闭文件!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // The range check reads ColumnList as it stands on entry; the next line then
                // replaces it with DefaultExportPath for the export thread.
                if (ColumnList == "")
                {
                    MessageBoxShow("请选择客户范围！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                ColumnList = DefaultExportPath;
                // The behaviour log is only written when UpLoadConfigHelp.m_addBehaviorsRest is
                // set.
                if (BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest)
                {
                    WriteBehaviorLog("数据导出", "导出", BuildFieldSelectionText());
                }
                List<string> StrG = GetSelectedFieldNames();
                // Filter mode 1 is used here, while RunSelectedExport passes 2; ExportData then
                // reads the result from ExportFilePath.
                ExportFilePath = BuildWhereClause(1);
                LayoutControls();
                this.ExportThread = new System.Threading.Thread(new System.Threading.ThreadStart(ExportData));
                WorkThreadStart(ExportThread);
            }
            catch (Exception E)
            {
                ex = E;
                // On failure ShowExportOptions runs before the error message is shown.
                ShowExportOptions();
                ShowMessages(NullPromptAndErroInfo(GetErrorMessages(ex), "导出近期客户发生失败"));
            }
        }

        /// <summary>
        /// Builds one log line from the dialog state and passes it to SetInfomation with the action
        /// as the second argument. Example: module "数据导出", detail "X", AllRecordsRadio checked and
        /// HeaderCheckBox checked give "模块:数据导出;内容:X;范围:全部记录;标题:1".
        /// </summary>
        private void WriteBehaviorLog(string module, string action, string detail)
        {
            try
            {
                string rangeText = "";
                int withHeader = 0;
                if (HeaderCheckBox.Checked)
                {
                    withHeader = 1;
                }
                // The radios are tested in this order; if none is checked, rangeText stays empty
                // and the range segment ends up blank.
                if (RadioSelected.Checked)
                {
                    rangeText = "选中记录";
                }
                else if (AllRecordsRadio.Checked)
                {
                    rangeText = "全部记录";
                }
                else if (FilterRadio.Checked)
                {
                    rangeText = "筛选记录";
                }
                // string.Concat over an object array turns the int header flag into "0" or "1".
                string info = string.Concat(new object[] { "模块:", module, ";内容:", detail, ";范围:", rangeText, ";标题:", withHeader });
                SetInfomation(info, action);
            }
            catch (Exception E)
            {
                // A logging failure is shown to the user, but the caller carries on with the
                // export.
                ShowMessages(NullPromptAndErroInfo(GetErrorMessages(E), "记录导出日志失败"));
            }
        }

        private void RunSelectedExport(object sender, EventArgs e)
        {
            try
            {
                if (BaseFunction.NulltoStr(GetText(PathTextBox)) == "")
                {
                    MessageBoxShow("请选择保存路径", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                if (IsFileOpen(GetText(PathTextBox)))
                {
                    DialogResult result = MessageBoxShow("文件已经被打开，需要关闭文件,是否继续?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (result == DialogResult.OK)
                    {
                        try
                        {
                            DeleteFile(GetText(PathTextBox));
                        }
                        catch (Exception)
                        {
                            MessageBoxShow("文件已经被打开，请关闭文件!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                            return;
                        }

                    }
                    else
                    {
                        return;
                    }
                }
                // Unlike RunTargetExport, ColumnList here is rebuilt from the current field
                // selection before the empty check.
                ColumnList = BuildSelectedFieldList();
                if (ColumnList == "")
                {
                    MessageBoxShow("请选择客户范围！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return;
                }
                // The third tab starts ExportData, and the first tab starts RunExport2 with a file
                // format code. If neither tab is selected, the method returns after validation
                // without starting a thread.
                if (ThirdTabButton.Selected)
                {
                    if (BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest)
                    {
                        WriteBehaviorLog("统计导出", "导出", BuildFieldSelectionText());
                    }
                    List<string> StrG = GetSelectedFieldNames();
                    ExportFilePath = BuildWhereClause(2);
                    // ExportToXml runs before LayoutControls. ExportFilePath equal to "无" makes
                    // DefaultExportPath fall back to the selected field list.
                    ExportToXml();
                    LayoutControls();
                    if (ExportFilePath == "无")
                    {
                        DefaultExportPath = BuildSelectedFieldList();
                    }
                    this.ExportThread = new System.Threading.Thread(new System.Threading.ThreadStart(ExportData));
                    WorkThreadStart(ExportThread);
                }
                else if (FirstTabButton.Selected)
                {
                    if (BasicInfo.UpLoadConfigHelp.m_addBehaviorsRest)
                    {
                        WriteBehaviorLog("统计导出", "周期导出", BuildFieldSelectionText());
                    }
                    List<string> StrG = GetSelectedFieldNames();
                    ExportFilePath = BuildWhereClause(2);
                    ExportToXml();
                    // The format code comes from the combo's selected item; with no item selected,
                    // ToString on null throws and the catch below reports the failure.
                    ComboSelectionCode = GetFileExtension(FormatComboBox.SelectedItem.ToString());
                    LayoutControls();
                    if (ExportFilePath == "无")
                    {
                        DefaultExportPath = BuildSelectedFieldList();
                    }
                    // RunExport2 runs on the new thread and uses ExportFilePath, DefaultExportPath
                    // and ComboSelectionCode as set above.
                    this.ExportThread = new System.Threading.Thread(new System.Threading.ThreadStart(RunExport2));
                    WorkThreadStart(ExportThread);
                }

            }
            catch (Exception E)
            {
                // ShowExportOptions restores the options view before the error is shown, as in
                // RunTargetExport.
                ShowExportOptions();
                ShowMessages(NullPromptAndErroInfo(GetErrorMessages(E), "导出近期客户发生失败"));
            }
        }
        #endregion
    }
}
