/*
 * Runs a resizable export dialog whose background, size and visible panel change as the user moves
 * between tabs and between path and field-selection views. Loading sets the small layout, selects
 * the first tab, picks the export range from the passed row ids, and fills the default path and
 * field lists. The field and return buttons swap the 1=1 or 1=0 condition inside m_querySql. The
 * tab handlers then check which condition the query contains to decide whether to reopen the field
 * panel or the path panel, so the query text also serves as view state.
 */
using Customerinfo.operateHelp;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Customerinfo.SearchMng
{
	public partial class frmExportData : FormBase
	{
		/// <summary>
		/// Its 1=1 or 1=0 text records which view the tabs reopen, so it must be set before any
		/// field, return or tab handler runs, because Replace and Contains on a null string throw.
		/// </summary>
		private string m_querySql;
		private List<filedData> ExportRows;
		public DataSet dsRegisteredcapital;
		public string m_ExPortWhere;
		/// <summary>
		/// Shown in the record-count label when the form loads.
		/// </summary>
		public int m_ExportTotal;
		private string ColumnList;
		/// <summary>
		/// Compared with an empty string at load; any other value, null included, disables the
		/// all-records option.
		/// </summary>
		public string m_selectRowIds;
		private string ExportFileName;
		private string ExportFilePath;
		public bool m_IsSuccess;
		public int m_selectMethod;
		private string ComboSelectionCode;
		private string m_templatePath;
		public string m_exportName;
		private string CustomTitle;
		private string DefaultExportPath;
		private Thread ExportThread;
		private dbOperate Database;
		private IContainer components;
		private TitlePanel TitleBarPanel;
		private Panel MainPanel;
		private Panel panelFields;
		private Label lblRange;
		private RadioButton RadioSelected;
		private RadioButton AllRecordsRadio;
		private TextBox SearchTextBox;
		private Label lblFileName;
		private GroupBox ExportScopeGroup;
		private RadioButton FilterRadio;
		private LinkLabel lnkSelectAll;
		private ComboBox FormatComboBox;
		private Label lblTemplate;
		private Panel panelBasicPath;
		private Panel resultPanel;
		private TextBox PathTextBox;
		private TextBox ExportNameTextBox;
		private Label lblBasicPath;
		private Label lblTemplatePath;
		private Label lblExportTotal;
		private Label lblTip;
		private LinkLabel lnkSelectFields;
		private Panel panelTemplatePath;
		private LinkLabel lnkChangePath;
		private TextBox ExportPathTextBox;
		private Label label11;
		private Label label12;
		private TabPageButton ThirdTabButton;
		private TabPageButton SecondTabButton;
		private TabPageButton FirstTabButton;
		private TextPicButton textPicButton1;
		private TextPicButton textPicButton2;
		private TextPicButton textPicButton3;
		private TextPicButton textPicButton4;
		private TextPicButton textPicButton5;
		private TextPicButton textPicButton6;
		private TextPicButton textPicButton7;
		private TextPicButton textPicButton8;
		private TextPicButton textPicButton9;
		private TextPicButton textPicButton10;
		private TextPicButton textPicButton11;
		private MinimizeButton btnMinimize;
		private CloseButton closeButton;
		private Panel ToolbarPanel;
		private Label ButtonCaptionLabel;
		private new TextPicButton HelpButton;
		private PictureBox pictureBox1;
		private Panel FooterPanel;
		private LinkLabel OpenFolderLink;
		private Label PageLabel;
		private Label label3;
		private Label label4;
		private CheckBox HeaderCheckBox;
		private ActionButton ExportButton;
		private PictureBox pictureBox2;
		private Label label5;
		private Panel ButtonPanel;
		private Panel SummaryPanel;
		private Label label6;
		private PictureBox pictureBox3;
		private PictureBox pictureBox4;
		private Label label7;
		private Label label8;
		private LinkLabel ExportNowLink;
		private LinkLabel ReselectLink;
		private LinkLabel CancelLink;
		private Label label9;
		private Label label10;
		private RadioButton CsvFormatRadio;
		private RadioButton ExcelFormatRadio;
		private LinkLabel lnkClearAll;
		private LinkLabel lnkInvertSelect;

		private void frmExportData_Load(object o, EventArgs v)
		{
			try
			{
				// Starts in the small 562x262 layout with only the basic path panel visible; the
				// field and result panels stay hidden until a field button is clicked.
				BackgroundImage = Properties.Resources.export_bg_small;
				Size = new Size(562, 262);
				panelBasicPath.Dock = DockStyle.Fill;
				panelBasicPath.Visible = true;
				panelTemplatePath.Visible = false;
				panelFields.Visible = false;
				resultPanel.Visible = false;
				FirstTabButton.CreateImages(Properties.Resources.tab_basic, 2);
				ThirdTabButton.CreateImages(Properties.Resources.tab_template, 2);
				SecondTabButton.CreateImages(Properties.Resources.tab_other, 2);
				// Only the first tab starts selected, matching the basic path panel shown above.
				FirstTabButton.SetSelectedStatus();
				ThirdTabButton.SetUnSelectedStatus();
				SecondTabButton.SetUnSelectedStatus();
				// A null value also takes this branch, because null is not equal to the empty
				// string.
				if (m_selectRowIds != "")
				{
					AllRecordsRadio.Enabled = false;
					lblExportTotal.Text = "共导出 " + m_ExportTotal + " 条记录。";
				}
				else
				{
					AllRecordsRadio.Checked = true;
					lblExportTotal.Text = "共导出 " + m_ExportTotal + " 条记录！";
				}
				// When the configured version name equals this value, the second tab is hidden.
				if (ConfigUtil.m_versionName == "DP_NM_YZ")
				{
					SecondTabButton.Visible = false;
				}
				lblTip.Text = "";
				// The default path joins the export folder and export name and then appends a
				// prompt, so with folder D:\Out and name List the box reads D:\Out\List followed
				// by the prompt text.
				PathTextBox.Text = PublicData.ExportPath + "\\" + m_exportName + "(请修改导出路径)";
				// Field layout and option loading run before the two builders below, whose results
				// are stored in CustomTitle and DefaultExportPath.
				LayoutFieldCheckBoxes();
				LoadExportOptions();
				CustomTitle = BuildFieldSelectionText();
				DefaultExportPath = BuildSelectedFieldList();
			}
			catch (Exception ex)
			{
				// A failure only shows its message, leaving the form in whatever state setup had
				// reached.
				MessageBox.Show(ex.Message + "\r\n");
			}
		}

		private void btnBasicFields_Click(object o, EventArgs v)
		{
			// Changing 1=1 to 1=0 marks the basic field view as open, so tabBasic_Click, which
			// finds no 1=1, reopens this view; if neither text is present, Replace leaves the
			// query unchanged.
			m_querySql = m_querySql.Replace("1=1", "1=0");
			BackgroundImage = Properties.Resources.export_bg_large;
			// The field views use the tall 562x554 layout.
			Size = new Size(562, 554);
			panelBasicPath.Visible = false;
			panelTemplatePath.Visible = false;
			panelFields.Dock = DockStyle.Fill;
			panelFields.Visible = true;
			// The basic field view hides the template label and combo box, and the template field
			// view shows them.
			lblTemplate.Visible = false;
			FormatComboBox.Visible = false;
		}

		private void btnTemplateFields_Click(object o, EventArgs v)
		{
			// Changing 1=0 back to 1=1 lets tabTemplate_Click, which finds no 1=0, recognize the
			// template field view as open.
			m_querySql = m_querySql.Replace("1=0", "1=1");
			BackgroundImage = Properties.Resources.export_bg_large;
			Size = new Size(562, 554);
			panelBasicPath.Visible = false;
			panelTemplatePath.Visible = false;
			panelFields.Dock = DockStyle.Fill;
			panelFields.Visible = true;
			lblTemplate.Visible = true;
			FormatComboBox.Visible = true;
		}

		private void btnFieldsReturn_Click(object o, EventArgs v)
		{
			// Returns to the selected tab's path panel and restores the text that tab reads as its
			// path view: 1=1 for basic and 1=0 for template. If the second tab is selected,
			// nothing changes.
			if (FirstTabButton.Selected)
			{
				m_querySql = m_querySql.Replace("1=0", "1=1");
				BackgroundImage = Properties.Resources.export_bg_small;
				Size = new Size(562, 262);
				panelBasicPath.Visible = true;
				panelTemplatePath.Visible = false;
				panelFields.Visible = false;
				panelBasicPath.Dock = DockStyle.Fill;
				resultPanel.Visible = false;
			}
			else if (ThirdTabButton.Selected)
			{
				m_querySql = m_querySql.Replace("1=1", "1=0");
				BackgroundImage = Properties.Resources.export_bg_small;
				Size = new Size(562, 262);
				panelTemplatePath.Visible = true;
				panelTemplatePath.Dock = DockStyle.Fill;
				panelBasicPath.Visible = false;
				panelFields.Visible = false;
				resultPanel.Visible = false;
			}
		}

		private void tabBasic_Click(object o, EventArgs v)
		{
			FirstTabButton.SetSelectedStatus();
			ThirdTabButton.SetUnSelectedStatus();
			SecondTabButton.SetUnSelectedStatus();
			lnkSelectFields.Visible = true;
			lnkChangePath.Visible = true;
			// For example, after btnBasicFields_Click the query holds 1=0, so this check opens the
			// field panel; after a return from the basic tab it holds 1=1, so the path panel
			// opens.
			if (!m_querySql.Contains("1=1"))
			{
				BackgroundImage = Properties.Resources.export_bg_large;
				Size = new Size(562, 554);
				panelFields.Dock = DockStyle.Fill;
				panelFields.Visible = true;
				panelTemplatePath.Visible = false;
				panelBasicPath.Visible = false;
				lblTemplate.Visible = false;
				FormatComboBox.Visible = false;
			}
			else
			{
				BackgroundImage = Properties.Resources.export_bg_small;
				Size = new Size(562, 262);
				panelBasicPath.Dock = DockStyle.Fill;
				panelBasicPath.Visible = true;
				panelTemplatePath.Visible = false;
				panelFields.Visible = false;
			}
			// Passes the basic path text on; the template tab passes ExportPathTextBox instead.
			UpdatePathTexts(PathTextBox.Text.Trim());
		}

		private void tabTemplate_Click(object o, EventArgs v)
		{
			ThirdTabButton.SetSelectedStatus();
			FirstTabButton.SetUnSelectedStatus();
			SecondTabButton.SetUnSelectedStatus();
			lnkSelectFields.Visible = true;
			lnkChangePath.Visible = true;
			// After btnTemplateFields_Click the query holds 1=1 and no 1=0, so the template field
			// panel reopens; after a return from the template tab it holds 1=0 and the template
			// path panel shows.
			if (!m_querySql.Contains("1=0"))
			{
				BackgroundImage = Properties.Resources.export_bg_large;
				Size = new Size(562, 554);
				panelFields.Dock = DockStyle.Fill;
				panelFields.Visible = true;
				lblTemplate.Visible = true;
				FormatComboBox.Visible = true;
				panelTemplatePath.Visible = false;
				panelBasicPath.Visible = false;
			}
			else
			{
				BackgroundImage = Properties.Resources.export_bg_small;
				Size = new Size(562, 262);
				panelTemplatePath.Dock = DockStyle.Fill;
				panelTemplatePath.Visible = true;
				panelBasicPath.Visible = false;
				panelFields.Visible = false;
			}
			UpdatePathTexts(ExportPathTextBox.Text.Trim());
		}
	}
}
