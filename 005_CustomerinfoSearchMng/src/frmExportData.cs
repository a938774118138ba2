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
		private string m_querySql;
		private List<filedData> m_fieldList;
		public DataSet dsRegisteredcapital;
		public string m_ExPortWhere;
		public int m_ExportTotal;
		private string m_exportSql;
		public string m_selectRowIds;
		private string m_fileName;
		private string m_filePath;
		public bool m_IsSuccess;
		public int m_selectMethod;
		private string m_templateName;
		private string m_templatePath;
		public string m_exportName;
		private string m_fieldSelectionText;
		private string m_selectedFieldList;
		private Thread m_exportThread;
		private dbOperate m_dbOperate;
		private IContainer components;
		private TitlePanel titlePanel;
		private Panel panelMain;
		private Panel panelFields;
		private Label lblRange;
		private RadioButton rbExportSelected;
		private RadioButton rbExportResult;
		private TextBox txtFileName;
		private Label lblFileName;
		private GroupBox grpRange;
		private RadioButton rbExportCurrentPage;
		private LinkLabel lnkSelectAll;
		private ComboBox cmbTemplate;
		private Label lblTemplate;
		private Panel panelBasicPath;
		private Panel panelProgress;
		private TextBox txtBasicPath;
		private TextBox txtTemplateFile;
		private Label lblBasicPath;
		private Label lblTemplatePath;
		private Label lblExportTotal;
		private Label lblTip;
		private LinkLabel lnkSelectFields;
		private Panel panelTemplatePath;
		private LinkLabel lnkChangePath;
		private TextBox txtTemplatePath;
		private Label label11;
		private Label label12;
		private TabPageButton tabTemplate;
		private TabPageButton tabOther;
		private TabPageButton tabBasic;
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
		private CloseButton btnClose;
		private Panel panel1;
		private Label label1;
		private TextPicButton textPicButton12;
		private PictureBox pictureBox1;
		private Panel panel2;
		private LinkLabel linkLabel1;
		private Label label2;
		private Label label3;
		private Label label4;
		private CheckBox checkBox1;
		private ActionButton actionButton1;
		private PictureBox pictureBox2;
		private Label label5;
		private Panel panel3;
		private Panel panel4;
		private Label label6;
		private PictureBox pictureBox3;
		private PictureBox pictureBox4;
		private Label label7;
		private Label label8;
		private LinkLabel linkLabel2;
		private LinkLabel linkLabel3;
		private LinkLabel linkLabel4;
		private Label label9;
		private Label label10;
		private RadioButton radioButton1;
		private RadioButton radioButton2;

		private void frmExportData_Load(object o, EventArgs v)
		{
			try
			{
				BackgroundImage = Properties.Resources.export_bg_small;
				Size = new Size(562, 262);
				panelBasicPath.Dock = DockStyle.Fill;
				panelBasicPath.Visible = true;
				panelTemplatePath.Visible = false;
				panelFields.Visible = false;
				panelProgress.Visible = false;
				tabBasic.CheckChanged(Properties.Resources.tab_basic, 2);
				tabTemplate.CheckChanged(Properties.Resources.tab_template, 2);
				tabOther.CheckChanged(Properties.Resources.tab_other, 2);
				tabBasic.SetSelected();
				tabTemplate.SetUnselected();
				tabOther.SetUnselected();
				if (m_selectRowIds != "")
				{
					rbExportResult.Enabled = false;
					lblExportTotal.Text = "共导出 " + m_ExportTotal + " 条记录。";
				}
				else
				{
					rbExportResult.Checked = true;
					lblExportTotal.Text = "共导出 " + m_ExportTotal + " 条记录！";
				}
				if (ConfigUtil.m_versionName == "DP_NM_YZ")
				{
					tabOther.Visible = false;
				}
				lblTip.Text = "";
				txtBasicPath.Text = PublicData.ExportPath + "\\" + m_exportName + "(请修改导出路径)";
				LayoutFieldCheckBoxes();
				LoadExportOptions();
				m_fieldSelectionText = BuildFieldSelectionText();
				m_selectedFieldList = BuildSelectedFieldList();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\r\n");
			}
		}

		private void btnBasicFields_Click(object o, EventArgs v)
		{
			m_querySql = m_querySql.Replace("1=1", "1=0");
			BackgroundImage = Properties.Resources.export_bg_large;
			Size = new Size(562, 554);
			panelBasicPath.Visible = false;
			panelTemplatePath.Visible = false;
			panelFields.Dock = DockStyle.Fill;
			panelFields.Visible = true;
			lblTemplate.Visible = false;
			cmbTemplate.Visible = false;
		}

		private void btnTemplateFields_Click(object o, EventArgs v)
		{
			m_querySql = m_querySql.Replace("1=0", "1=1");
			BackgroundImage = Properties.Resources.export_bg_large;
			Size = new Size(562, 554);
			panelBasicPath.Visible = false;
			panelTemplatePath.Visible = false;
			panelFields.Dock = DockStyle.Fill;
			panelFields.Visible = true;
			lblTemplate.Visible = true;
			cmbTemplate.Visible = true;
		}

		private void btnFieldsReturn_Click(object o, EventArgs v)
		{
			if (tabBasic.Selected)
			{
				m_querySql = m_querySql.Replace("1=0", "1=1");
				BackgroundImage = Properties.Resources.export_bg_small;
				Size = new Size(562, 262);
				panelBasicPath.Visible = true;
				panelTemplatePath.Visible = false;
				panelFields.Visible = false;
				panelBasicPath.Dock = DockStyle.Fill;
				panelProgress.Visible = false;
			}
			else if (tabTemplate.Selected)
			{
				m_querySql = m_querySql.Replace("1=1", "1=0");
				BackgroundImage = Properties.Resources.export_bg_small;
				Size = new Size(562, 262);
				panelTemplatePath.Visible = true;
				panelTemplatePath.Dock = DockStyle.Fill;
				panelBasicPath.Visible = false;
				panelFields.Visible = false;
				panelProgress.Visible = false;
			}
		}

		private void tabBasic_Click(object o, EventArgs v)
		{
			tabBasic.SetSelected();
			tabTemplate.SetUnselected();
			tabOther.SetUnselected();
			lnkSelectFields.Visible = true;
			lnkChangePath.Visible = true;
			if (!m_querySql.Contains("1=1"))
			{
				BackgroundImage = Properties.Resources.export_bg_large;
				Size = new Size(562, 554);
				panelFields.Dock = DockStyle.Fill;
				panelFields.Visible = true;
				panelTemplatePath.Visible = false;
				panelBasicPath.Visible = false;
				lblTemplate.Visible = false;
				cmbTemplate.Visible = false;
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
			UpdatePathTexts(txtBasicPath.Text.Trim());
		}

		private void tabTemplate_Click(object o, EventArgs v)
		{
			tabTemplate.SetSelected();
			tabBasic.SetUnselected();
			tabOther.SetUnselected();
			lnkSelectFields.Visible = true;
			lnkChangePath.Visible = true;
			if (!m_querySql.Contains("1=0"))
			{
				BackgroundImage = Properties.Resources.export_bg_large;
				Size = new Size(562, 554);
				panelFields.Dock = DockStyle.Fill;
				panelFields.Visible = true;
				lblTemplate.Visible = true;
				cmbTemplate.Visible = true;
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
			UpdatePathTexts(txtTemplatePath.Text.Trim());
		}
	}
}
