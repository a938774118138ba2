/*
 * Saves the export settings back to an XML file under the application folder and counts the
 * records an export would cover, from the loaded data set or a database query. It also fixes
 * output file names to match the selected tab and format, checks, clears or inverts the scope
 * check boxes, and, through control invocation, marks links visited and disables the export button
 * and result panel.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchMng
{
	public partial class frmExportData : FormBase
	{
		private void ExportToXml()
		{
			try
			{
				XmlDocument document = new XmlDocument();
				document.Load((Application.StartupPath.EndsWith(UvK5NkKliB7lnFFEcLB(5894)) ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1) : Application.StartupPath) + UvK5NkKliB7lnFFEcLB(13276));
				int i = 1;
				foreach (Control ctr in ExportScopeGroup.Controls)
				{
					// Only direct children of ExportScopeGroup whose type name matches are
					// counted; nested controls are not visited.
					if (ctr.GetType().ToString() == UvK5NkKliB7lnFFEcLB(13458))
					{
						// The counter grows only on matching controls, so the third matching check
						// box writes to the element named with suffix "3". The file must already
						// hold one such element per check box.
						document[UvK5NkKliB7lnFFEcLB(6720)][UvK5NkKliB7lnFFEcLB(13340)][UvK5NkKliB7lnFFEcLB(13370)][UvK5NkKliB7lnFFEcLB(13330) + i.ToString()].InnerText = ((CheckBox)ctr).Checked.ToString();
						i++;
					}
				}
				document[UvK5NkKliB7lnFFEcLB(6720)][UvK5NkKliB7lnFFEcLB(13340)][UvK5NkKliB7lnFFEcLB(13664)][UvK5NkKliB7lnFFEcLB(13686)].InnerText = FormatComboBox.SelectedIndex.ToString();
				document[UvK5NkKliB7lnFFEcLB(6720)][UvK5NkKliB7lnFFEcLB(13340)][UvK5NkKliB7lnFFEcLB(13664)][UvK5NkKliB7lnFFEcLB(13724)].InnerText = HeaderCheckBox.Checked.ToString();
				document.Save((Application.StartupPath.EndsWith(UvK5NkKliB7lnFFEcLB(5894)) ? Application.StartupPath.Substring(0, Application.StartupPath.Length - 1) : Application.StartupPath) + UvK5NkKliB7lnFFEcLB(13276));
				document = null;
			}
			catch (Exception ex)
			{
				// Callers get a plain Exception that carries only the original message.
				throw new Exception(ex.Message);
			}
		}
		
		private int GetRecordCount(string where)
		{
			try
			{
				int result = 0;
				// A match on this value counts the rows already loaded into the first table of
				// dsRegisteredcapital, with no query.
				if (where == UvK5NkKliB7lnFFEcLB(4978))
				{
					result = dsRegisteredcapital.Tables[0].Rows.Count;
				}
				else if (where.Contains(UvK5NkKliB7lnFFEcLB(13760)))
				{
					string sqlText = string.Format(UvK5NkKliB7lnFFEcLB(13822), where);
					result = Convert.ToInt32(Database.GetSingle(sqlText));
				}
				else
				{
					string sqlText = string.Format(UvK5NkKliB7lnFFEcLB(13938), where);
					result = Convert.ToInt32(Database.GetSingle(sqlText));
				}
				return result;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		
		private void UpdateClearAllLink(object o)
		{
			if (!OpenFolderLink.LinkVisited)
			{
				OpenFolderLink.LinkVisited = true;
			}
		}
		
		private void UpdateSelectAllLink(object o)
		{
			if (!ReselectLink.LinkVisited)
			{
				ReselectLink.LinkVisited = true;
			}
		}
		
		private void UpdateInvertLink(object o)
		{
			if (!ExportNowLink.LinkVisited)
			{
				ExportNowLink.LinkVisited = true;
			}
		}
		
		private string GetFileExtension(string str)
		{
			string sWhereText = "";
			// Any other input, including null, falls through every branch and returns an empty
			// string.
			if (str == UvK5NkKliB7lnFFEcLB(388))
			{
				sWhereText = UvK5NkKliB7lnFFEcLB(3346);
			}
			else if (str == UvK5NkKliB7lnFFEcLB(936))
			{
				sWhereText = UvK5NkKliB7lnFFEcLB(14032);
			}
			else if (str == UvK5NkKliB7lnFFEcLB(942))
			{
				sWhereText = UvK5NkKliB7lnFFEcLB(5038);
			}
			else if (str == UvK5NkKliB7lnFFEcLB(948))
			{
				sWhereText = UvK5NkKliB7lnFFEcLB(14038);
			}
			else if (str == UvK5NkKliB7lnFFEcLB(954))
			{
				sWhereText = UvK5NkKliB7lnFFEcLB(7872);
			}
			return sWhereText;
		}
		
		private void SelectAllControls(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				foreach (Control ctr in ExportScopeGroup.Controls)
				{
					string ctrType = ctr.GetType().ToString();
					if (ctrType != null && ctrType == UvK5NkKliB7lnFFEcLB(13458))
					{
						((CheckBox)ctr).Checked = true;
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are shown to the user rather than thrown.
				MessageBox.Show(ex.Message + UvK5NkKliB7lnFFEcLB(14044));
			}
		}
		
		private void ClearAllControls(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				foreach (Control ctr in ExportScopeGroup.Controls)
				{
					string ctrType = ctr.GetType().ToString();
					if (ctrType != null && ctrType == UvK5NkKliB7lnFFEcLB(13458))
					{
						((CheckBox)ctr).Checked = false;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + UvK5NkKliB7lnFFEcLB(14126));
			}
		}
		
		private void InvertControlSelection(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				foreach (Control ctr in ExportScopeGroup.Controls)
				{
					string ctrType = ctr.GetType().ToString();
					if (ctrType != null && ctrType == UvK5NkKliB7lnFFEcLB(13458))
					{
						((CheckBox)ctr).Checked = !((CheckBox)ctr).Checked;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + UvK5NkKliB7lnFFEcLB(14210));
			}
		}
		
		private void UpdatePathTexts(string str)
		{
			try
			{
				string sTempStr;
				string sNewStrPath;
				if (str == "")
					return;
				// The path is split at its last dot, and the slice keeps the dot plus two
				// characters, so "C:\out\report.xml" gives "C:\out\report" and ".xm". A path with
				// no dot, or with fewer than two characters after it, makes Substring throw.
				sNewStrPath = str.Substring(0, str.LastIndexOf('.'));
				sTempStr = str.Substring(str.LastIndexOf('.'), 3);
				
				if (FirstTabButton.Selected)
				{
					// Whatever was sliced, the suffix always ends up as this value, so only the
					// stem of the input is kept.
					if (sTempStr != UvK5NkKliB7lnFFEcLB(14296))
					{
						sTempStr = UvK5NkKliB7lnFFEcLB(14296);
					}
					PathTextBox.Text = sNewStrPath + sTempStr;
				}
				if (ThirdTabButton.Selected)
				{
					if (sTempStr != UvK5NkKliB7lnFFEcLB(12028))
					{
						sTempStr = UvK5NkKliB7lnFFEcLB(12028);
					}
					ExportPathTextBox.Text = sNewStrPath + sTempStr;
				}
				// The tab checks are independent, so an earlier branch can already have replaced
				// sTempStr.
				if (!SecondTabButton.Selected)
					return;
				if (CsvFormatRadio.Checked)
				{
					if (sTempStr != UvK5NkKliB7lnFFEcLB(14308))
					{
						sTempStr = UvK5NkKliB7lnFFEcLB(14308);
					}
				}
				// When neither radio button is checked, the suffix from the slice or an earlier
				// branch is used unchanged.
				if (ExcelFormatRadio.Checked)
				{
					if (sTempStr != UvK5NkKliB7lnFFEcLB(14320))
					{
						sTempStr = UvK5NkKliB7lnFFEcLB(14320);
					}
				}
				ExportNameTextBox.Text = sNewStrPath + sTempStr;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		
		private void BindExportHandlers()
		{
			// Control.Invoke runs each handler on the control's UI thread and waits until it
			// finishes; the empty string argument is ignored.
			ExportButton.Invoke(new ActionHandler(DisableOperation), new object[] { "" });
			resultPanel.Invoke(new ActionHandler(DisableResultPanel), new object[] { "" });
		}
		
		private void DisableOperation(object o)
		{
			ExportButton.Enabled = false;
		}
		
		private void DisableResultPanel(object o)
		{
			resultPanel.Enabled = false;
		}
	}
}
