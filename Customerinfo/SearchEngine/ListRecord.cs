/*
 * Pages through a site's result listing on a background thread and saves the sub-task's progress
 * after every page. Start reads the task type from the task XML, runs EnsureLoggedIn and
 * DownloadContent, then picks a loop: StartTaskSearch for multi-page listings, or
 * StartTaskSearchSinglePage. Each pass builds the next URL, fetches the page through RulesOperator
 * and hands the HTML on for extraction. Both loops stop on the page limits, a short URL, too many
 * failed visits or a status change. Both always finish with CalculatePageRange, ValidateSubTask and
 * OnCompleted.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using Customerinfo.operateHelp;
using System.Threading;
using System.Net;
using System.Web;

namespace Customerinfo.SearchEngine
{
	public partial class ListRecord
	{
		private WebHtmlOperator webHtmlOperator;

		private RulesOperator ruleEvaluator;

		private int taskId;

		private int recordId;

		private string text;

		/// <summary>
		/// Static, so this count is shared by every ListRecord instance, as are the two counters
		/// below.
		/// </summary>
		private static int detailRecordRunningCount;

		private static int maxDetailRecordRunning;

		private static int detailRecordTotal;

		private string threadStatus;

		private int visitsFailureTotal;

		private string cookie;

		//断点数据 

		private byte[] cdsBuffer;

		private int cdsIndex;

		//任务项 

		private Entity_SubTask subTask = new Entity_SubTask();

		private XmlDocument xmlDocument = new XmlDocument();

		private int nodeId;

		private int isFinish;

		//下载的详细记录 

		private readonly List<DetailRecord> detailRecordList = new List<DetailRecord>();

		private Thread searchThread;
		private EventHandler completedHandler;

		private EventHandler completedHandler2;

		private EventHandler errorHandler;
		private CompletedOneRecord completedOneRecord;
		private bool searchPending;


		/// <summary>
		/// 组合各种数据的一个列表
		/// </summary>
		private List<List<string>> memberInfoList;


		public ListRecord()
		{
			webHtmlOperator = new WebHtmlOperator();
			ruleEvaluator = new RulesOperator();
			text = string.Empty;
			cookie = string.Empty;
			threadStatus = string.Empty;
			// -1 marks the task and node IDs as not yet assigned.
			taskId = -1;
			nodeId = -1;
		}

		public int ID
		{
			get { return recordId; }
			set { recordId = value; }
		}

		public int TaskID
		{
			get { return taskId; }
			set { taskId = value; }
		}

		public static int DetailRecordRuningCount
		{
			get { return detailRecordRunningCount; }
			set { detailRecordRunningCount = value; }
		}

		public static int MaxDetailRecordRuning
		{
			get { return maxDetailRecordRunning; }
			set { maxDetailRecordRunning = value; }
		}

		public static int DetailRecordTotal
		{
			get { return detailRecordTotal; }
			set { detailRecordTotal = value; }
		}

		public string oThreadStatus
		{
			get { return threadStatus; }
			set { threadStatus = value; }
		}

		public XmlDocument XMLdocument
		{
			get { return xmlDocument; }
			set { xmlDocument = value; }
		}

		public int intNodeID
		{
			get { return nodeId; }
			set { nodeId = value; }
		}

		public int IsFinish
		{
			get { return isFinish; }
			set { isFinish = value; }
		}

		public int VisitsFailureTotal
		{
			get { return visitsFailureTotal; }
			set { visitsFailureTotal = value; }
		}

		public string Cookie
		{
			get { return cookie; }
			set { cookie = value; }
		}

		public byte[] CDSBuffer
		{
			get { return cdsBuffer; }
			set { cdsBuffer = value; }
		}

		public int CDSindex
		{
			get { return cdsIndex; }
			set { cdsIndex = value; }
		}

		public Entity_SubTask SubTask
		{
			get { return subTask; }
			set { subTask = value; }
		}

		public List<DetailRecord> DetailRecordList
		{
			get { return detailRecordList; }
		}
		public List<List<string>> GetInfoFromMemberList
		{
			get { return memberInfoList; }
			set { memberInfoList = value; }
		}

		/// <summary>
		/// Returns false when any step throws, for example when a task-type node is missing and
		/// SelectSingleNode returns null; no thread is started then.
		/// </summary>
		public bool Start()
		{
			try
			{
				string sTask_Type = XMLdocument.SelectSingleNode(GetString(2662)).SelectSingleNode(GetString(5640)).InnerText;
				EnsureLoggedIn();
				DownloadContent();
				if (sTask_Type == GetString(5662))
				{
					searchThread = new Thread(new ThreadStart(StartTaskSearch));   //多页
				}
				else if (sTask_Type == GetString(5672))
				{
					searchThread = new Thread(new ThreadStart(StartTaskSearchSinglePage));   //单页
				}
				else if (sTask_Type == GetString(5682))
				{
					searchThread = new Thread(new ThreadStart(StartTaskSearchGoogle));   //google
				}
				else if (sTask_Type == GetString(5696))
				{
					searchThread = new Thread(new ThreadStart(StartTaskSearchSinglePage));
				}
				else if (sTask_Type == GetString(5712))
				{
					searchThread = new Thread(new ThreadStart(StartTaskSearchSinglePage));
				}
				else
				{
					searchThread = new Thread(new ThreadStart(StartTaskSearch));
				}

				// Set before the thread starts so that the loop condition already holds on its
				// first check.
				PublicData.Searching = 1;
				oThreadStatus = GetString(5736);
				searchThread.Start();

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Loops while the status keeps the value Start assigned and PublicData.Searching is 1; any
		/// change ends the loop before the next page.
		/// </summary>
		public void StartTaskSearch()
		{
			TaskData.TaskRepository oConnect = new TaskData.TaskRepository();
			try
			{
				int MaxPage = Convert.ToInt32(XMLdocument.SelectSingleNode(GetString(2662)).SelectSingleNode(GetString(5746)).InnerText);
				int MaxNum = Convert.ToInt32(XMLdocument.SelectSingleNode(GetString(2662)).SelectSingleNode(GetString(5770)).InnerText);
				// Holds the previous page's HTML so that a repeated page can be detected as the
				// end of the listing.
				string strReturnHTML1 = "";//是为了判断是否达到总页数
				string strURL = "";
				while (oThreadStatus == GetString(5736) && PublicData.Searching == 1)
				{
					if (SubTask.SearchCount != 0)
					{
						// With a known total, a page is fetched only while every limit holds. For
						// example, MaxNum 20 and SearchCount 95 allow page 5 (80 <= 95) but stop
						// at page 6 (100 > 95).
						if (SubTask.PageNum <= MaxPage && oThreadStatus == GetString(5736)
							&& MaxNum * (SubTask.PageNum - 1) <= SubTask.SearchCount && SubTask.FinishCount < SubTask.SearchCount)
						{ }
						else
						{
							break;
						}
					}

					strURL = BuildSubTaskMessage(strURL);
					// Any URL shorter than 10 characters is taken to mean there are no more pages.
					if (strURL.Length < 10)
					{
						break;
					}
					ProcessSubTask(strURL);

					// Once failures reach PublicData.ReWebNum, waits up to 181 × 500 ms (about 90
					// s) unless the status changes, then stops.
					if (!(VisitsFailureTotal < PublicData.ReWebNum))  //再采链接超过阈值
					{
						int i = 0;
						while (oThreadStatus == GetString(5736) && !(i > 180))
						{
							Thread.Sleep(500);
							i++;
						}
						break;
					}

					string strReturnHTML = ruleEvaluator.GetHTMLContent(XMLdocument, strURL);
					// A non-empty page identical to the previous one marks the sub-task finished.
					if (strReturnHTML1 == strReturnHTML && strReturnHTML != "")
					{
						SubTask.IsFinish = 1;
						break;
					}
					strReturnHTML1 = strReturnHTML;
					if (Customerinfo.operateHelp.PublicData.SoftCode == GetString(4164))
					{
						GetInfoFromMemberList = ruleEvaluator.GetInfoFromMemberListUrl(XMLdocument, strURL);
					}
					// An empty page counts as a failure unless TaskStatus shows an end-of-flow or
					// exempt value.
					if (strReturnHTML == "" && VisitsFailureTotal <= PublicData.ReWebNum)
					{
						if (SubTask.TaskStatus.Trim() == GetString(5800))
						{
							SubTask.IsFinish = 1;   //流程结束
							break;
						}
						else if (SubTask.TaskStatus.Trim() != GetString(5834))
						{
							int i = 0;

							while (oThreadStatus == GetString(5736) && !(i > 180))
							{
								Thread.Sleep(500);
								i++;
							}

							// Adds 15 failures per blank page, so with ReWebNum 30 two blank pages
							// trip the check above. Stepping back one page cancels the +1 below,
							// so the same page is retried.
							VisitsFailureTotal += 15;
							SubTask.PageNum = SubTask.PageNum - 1;
						}
					}

					ProcessListHtml(strReturnHTML);
					CalculatePageRange();
					oConnect.ValidateSubTask(SubTask);
					// The per-page failure count restarts for the next page.
					SubTask.VisitFailuresCount = 0;

					if (strURL.Contains(GetString(5870)) && strURL.Contains(GetString(5892)))
					{
						// This adds to the normal +1 further down, so such URLs advance two pages
						// per pass.
						SubTask.PageNum = SubTask.PageNum + 1; // 触发增加分页
					}

					string url_format = XMLdocument.SelectSingleNode(GetString(2662)).SelectSingleNode(GetString(5916)).Attributes[GetString(5940)].Value.Trim();
					string[] url_format_s = url_format.Split('|');
					bool continue_flag = false;
					// Splits the end-format attribute on '|' and checks whether the URL contains
					// any of the pieces.
					foreach (string s in url_format_s)
					{
						if (strURL.Contains(s))
						{
							continue_flag = true;
							break;
						}
					}

					int i_url_format = RulesOperatorV2.GetBaiduMapRegValue(XMLdocument.SelectSingleNode(GetString(2662)).SelectSingleNode(GetString(5916)).InnerText, strURL).Length;

					// The end-format match changes the status, so the loop exits after this pass
					// completes.
					if (continue_flag && i_url_format != 0 && url_format != GetString(5954))
					{
						oThreadStatus = GetString(5966);
						SubTask.IsFinish = 1;  //关闭"当前任务"
					}
					SubTask.PageNum = SubTask.PageNum + 1;
					XmlNode oLockNode = XMLdocument.SelectSingleNode(GetString(2662)).SelectSingleNode(GetString(5978));
					// When the lock node is enabled and its pattern matches the URL, the page
					// increment is undone and a failure is counted. The thread then waits up to 61
					// × 500 ms (about 30 s) and retries the same page.
					if (oLockNode.Attributes[GetString(5940)].Value.Trim() == GetString(5954) && RulesOperatorV2.GetBaiduMapRegValue(oLockNode.InnerText, strURL).Length != 0 && oLockNode.InnerText.Length != 0)
					{
						oThreadStatus = GetString(5736);
						SubTask.IsFinish = 0;
						SubTask.PageNum = SubTask.PageNum - 1;
						VisitsFailureTotal += 1;
						int i = 0;

						while (oThreadStatus == GetString(5736) && !(i > 60))
						{
							Thread.Sleep(500);
							i++;
						}
					}
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (System.Exception ex)
			{
				if (PublicData.throwErrorType == 0)
				{
					MessageBox.Show(ex.ToString(), GetString(1692), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					WriteErrorLog(ex.Message + GetString(1770));
				}
			}
			finally
			{
				// Runs even after an exception, so progress is always saved and completion is
				// always raised.
				CalculatePageRange();
				oConnect.ValidateSubTask(SubTask);
				OnCompleted();
			}
		}

		/// <summary>
		/// 只上一个页面
		/// </summary>
		public void StartTaskSearchSinglePage()
		{
			TaskData.TaskRepository oConnect = new TaskData.TaskRepository();
			try
			{
				string strURL = "";
				while (oThreadStatus == GetString(5736) && PublicData.Searching == 1)
				{
					if (SubTask.SearchCount != 0)
					{
						// The limits are read again on every pass, and only when the total record
						// count is known.
						int iMaxPage = Convert.ToInt32(XMLdocument.SelectSingleNode(GetString(2662)).SelectSingleNode(GetString(5746)).InnerText);
						int iMaxNum = Convert.ToInt32(XMLdocument.SelectSingleNode(GetString(2662)).SelectSingleNode(GetString(5770)).InnerText);
						if (SubTask.PageNum <= iMaxPage && oThreadStatus == GetString(5736)
							&& iMaxNum * (SubTask.PageNum - 1) <= SubTask.SearchCount && SubTask.FinishCount < SubTask.SearchCount)
						{
						}
						else
						{
							break;
						}
					}


					strURL = BuildSubTaskMessage(strURL);
					if (strURL.Length < 10)
					{
						break;
					}
					ProcessSubTask(strURL);

					if (!(VisitsFailureTotal < PublicData.ReWebNum))  //再采链接超过阈值
					{
						int i = 0;
						while (oThreadStatus == GetString(5736) && !(i > 180))
						{
							Thread.Sleep(500);
							i++;
						}
						break;
					}


					string strReturnHTML = ruleEvaluator.GetHTMLContent(XMLdocument, strURL);
					// Unlike the multi-page loop, there is no repeated-page check; the HTML and
					// URL go straight to ProcessSearchTask.
					ProcessSearchTask(strReturnHTML, strURL);
					CalculatePageRange();
					oConnect.ValidateSubTask(SubTask);
					SubTask.VisitFailuresCount = 0;

					SubTask.PageNum = SubTask.PageNum + 1;
					XmlNode oLockNode = XMLdocument.SelectSingleNode(GetString(2662)).SelectSingleNode(GetString(5978));
					if (oLockNode.Attributes[GetString(5940)].Value.Trim() == GetString(5954) && RulesOperatorV2.GetBaiduMapRegValue(oLockNode.InnerText, strURL).Length != 0 && oLockNode.InnerText.Length != 0)
					{
						oThreadStatus = GetString(5736);
						SubTask.IsFinish = 0;
						SubTask.PageNum = SubTask.PageNum - 1;
						VisitsFailureTotal += 1;
						int i = 0;

						while (oThreadStatus == GetString(5736) && !(i > 60))
						{
							Thread.Sleep(500);
							i++;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				if (PublicData.throwErrorType == 0)
				{
					MessageBox.Show(ex.ToString(), GetString(1692), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					// Uses a different log suffix from the multi-page loop.
					WriteErrorLog(ex.Message + GetString(5994));
				}
			}
			finally
			{
				CalculatePageRange();
				oConnect.ValidateSubTask(SubTask);
				OnCompleted();
			}
		}
	}
}
