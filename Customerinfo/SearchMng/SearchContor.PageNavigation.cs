/*
 * Pages the search control's result grid. Each navigation handler checks the requested page
 * against currentPage and the bound CurrentPage, updates currentPage and the page selector,
 * rebuilds SearchKey from PageRange with BuildSearchSql, then starts a new thread running
 * BindResultGrid. ProcessSubTask switches to another subtask, goes back to page 1 and loads
 * through LoadData on its own thread. InitDatabase takes the database name from PageComboBox and
 * creates a new dbOperate. Any exception shows a message box.
 */
using System;
using System.Windows.Forms;

using Customerinfo.operateHelp;

using System.Runtime.CompilerServices;
using System.Threading;

namespace Customerinfo.SearchMng 
{
	/// <summary>
	/// SearchContor 的摘要说明。
	/// </summary >
	public partial class SearchContor : System.Windows.Forms.UserControl
	{
		private void OnComboChanged(object o, EventArgs v)
		{
			try
			{
				// Returns when the selection already matches currentPage, which is the case right
				// after the other handlers assign SelectedIndex.
				if (currentPage == pageSelector.SelectedIndex + 1)
				{
					return;
				}
				// While currentPage is 0, a selection change loads nothing.
				if (currentPage == 0)
				{
					return;
				}
				searchTextBox.Clear();
				LayoutControls();
				InitDatabase();
				currentPage = pageSelector.SelectedIndex + 1;
				SearchKey = BuildSearchSql(PageRange[0], PageRange[1]);
				// The grid is filled on a separate thread, so the handler returns at once and
				// nothing waits for the load.
				Thread t = new Thread(new ThreadStart(BindResultGrid));
				t.Start();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message + "数据处理错误或用户未选择任何记录:&#xA;&#xD;&#xA; ");
			}
			
			return;
		}

		private void OnNextPage(object o, EventArgs v)
		{
			try
			{
				// CurrentPage is treated as the last page number: with currentPage 3 and
				// CurrentPage 5, the grid moves to page 4 and the selector to index 3.
				if (currentPage < CurrentPage)
				{
					LayoutControls();
					currentPage++;
					// The selector is zero-based while page numbers start at 1.
					pageSelector.SelectedIndex = currentPage - 1;
					SearchKey = BuildSearchSql(PageRange[0], PageRange[1]);
					Thread t = new Thread(new ThreadStart(BindResultGrid));
					t.Start();
				}
				else
				{
					currentPage = CurrentPage;
					MessageBox.Show("$$$$last_page", "$$$TipCaption", MessageBoxButtons.OK, MessageBoxIcon.Question);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message + "数据处理错误或用户未选择任何记录:&#xA;&#xD;&#xA; ");
			}
		}

		private void OnPreviousPage(object o, EventArgs v)
		{
			try
			{

				// Page 1 is the floor, so the else branch pins currentPage to 1.
				if (currentPage > 1)
				{
					LayoutControls();
					currentPage--;
					pageSelector.SelectedIndex = currentPage - 1;
					SearchKey = BuildSearchSql(PageRange[0], PageRange[1]);
					Thread t = new Thread(new ThreadStart(BindResultGrid));
					t.Start();
				}
				else
				{
					currentPage = 1;
					MessageBox.Show("$$$$first_page", "$$$TipCaption", MessageBoxButtons.OK, MessageBoxIcon.Question);
					return;
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message + "数据处理错误或用户未选择任何记录:&#xA;&#xD;&#xA; ");
			}
		}

		private void OnLastPage(object o, EventArgs v)
		{
			try
			{
				// If the last page is already shown, only the message appears and nothing reloads.
				if (currentPage != CurrentPage)
				{
					LayoutControls();
					currentPage = CurrentPage;
				}
				else
				{
					MessageBox.Show("$$$$last_page", "$$$TipCaption", MessageBoxButtons.OK, MessageBoxIcon.Question);
					return;
				}
				pageSelector.SelectedIndex = currentPage - 1;
				SearchKey = BuildSearchSql(PageRange[0], PageRange[1]);
				Thread t_bnPrev = new Thread(new ThreadStart(BindResultGrid));
				t_bnPrev.Start();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message + "数据处理错误或用户未选择任何记录:&#xA;&#xD;&#xA; ");
			}
		}

		private void OnPageReset(object o, EventArgs v)
		{
			try
			{
				if (currentPage == 1)
				{
					MessageBox.Show("$$$$first_page", "$$$TipCaption", MessageBoxButtons.OK, MessageBoxIcon.Question);
					return;
				}
				LayoutControls();
				currentPage = 1;
				pageSelector.SelectedIndex = currentPage - 1;
				SearchKey = BuildSearchSql(PageRange[0], PageRange[1]);
				Thread t_bnPrev = new Thread(new ThreadStart(BindResultGrid));
				t_bnPrev.Start();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message + "数据处理错误或用户未选择任何记录:&#xA;&#xD;&#xA; ");
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void ProcessSubTask(object o, EventArgs v, int nPageCount, USubTaskNode a)
		{
			try
			{
				// A page count of 1, 2 or -1 skips the subtask switch entirely.
				if (nPageCount == 1 || nPageCount == 2 || nPageCount == -1)
				{
					return;
				}
				TaskLabel.Text = a.m_TaskInfo.ToString();
				// Choosing the subtask already stored in PageRange[0] only updates the label.
				if (a.GetSubTaskID() == PageRange[0])
				{
					return;
				}
				LayoutControls();
				ResetSearchFields();
				InitDatabase();
				currentPage = 1;
				// PageRange[0] now holds the subtask id and PageRange[1] is fixed at 2 before the
				// query is built.
				PageRange[0] = a.GetSubTaskID();
				PageRange[1] = 2;
				SearchKey = BuildSearchSql(PageRange[0], PageRange[1]);
				Thread t = new Thread(new ThreadStart(LoadData));
				t.Start();
			}
			catch (System.Exception e)
			{
				// On failure, BindOperateEvents runs before the error is shown.
				BindOperateEvents();
				MessageBox.Show(e.Message + "填充总页数出错!");
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void InitDatabase()
		{
			// With an empty PageComboBox, both the database name and dataOperator stay unchanged.
			bool f = (PageComboBox.Items.Count <= 0);
			if (f)
			{
				return;
			}
			Customerinfo.operateHelp.ConfigUtil.m_dataBaseName = PageComboBox.SelectedItem.ToString();
			dataOperator = new dbOperate();
		}
	}
}
