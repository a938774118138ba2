/*
 * Runs one search subtask page by page. StartTaskSearchGoogle loops while oThreadStatus reads
 * 正在采集... and PublicData.Searching is 1. On each pass it builds the next keyword string, fetches
 * and parses page info through ruleEvaluator, and saves SubTask through TaskRepository.
 * oThreadStatus is shared state: Stop sets it to 线程停止, which ends the loop and cuts its waits
 * short, and rule matches inside the loop set or reset it. Page limits and the final-position and
 * timeout rules all come from the Records node of XMLdocument. EnsureLoggedIn fills
 * SubTask.Cookie, and DownloadContent fills CDSBuffer and CDSindex.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using Customerinfo.operateHelp;
using TaskData;

namespace Customerinfo.SearchEngine
{
    public partial class ListRecord
    {
        /// <summary>
        /// 启动搜索线程 数据管理处调用
        /// </summary>
        public void StartTaskSearchGoogle()
        {
            // Created before the try so the finally block can use the same repository to save
            // SubTask on every exit path.
            TaskRepository taskRepository = new TaskRepository();
            try
            {
                //为循环关键词做准备
                string strKeyWords = "";
                // Both conditions are checked once per page, so a Stop call or a change to
                // PublicData.Searching takes effect only when the current page is finished.
                while (this.oThreadStatus == "正在采集..." && PublicData.Searching == 1)
                {
                    // BuildSubTaskMessage receives the previous keyword string and returns the
                    // next one.
                    strKeyWords = BuildSubTaskMessage(strKeyWords);
                    if (strKeyWords.Length < 10) ///如果达到关键词的字符数小于10个则退出，因为至少1个城市（4个字符）+空格（1）+关键词名称（至少3个）
                        break;

                    // ProcessSubTask runs before the page-limit check so that check sees the
                    // updated SubTask values.
                    ProcessSubTask(strKeyWords);
                    if (SubTask.SearchCount != 0)
                    {
                        // Paging continues only while all of these hold. For example, with
                        // spidertype 10 and SearchCount 30, page 3 gives 10*2=20 and goes on, but
                        // page 5 gives 40 and stops. A keyword string of exactly 10 characters
                        // passes the length check above but fails the Length > 10 test here.
                        if (!(SubTask.PageNum <= Convert.ToInt32(this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("TotalPageSpider").InnerText)
                            && strKeyWords.Length > 10 && this.oThreadStatus == "正在采集..."
                            && Convert.ToInt32(this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("TotalPageSpider/@spidertype").InnerText) * (SubTask.PageNum - 1) <= SubTask.SearchCount
                            && SubTask.FinishCount < SubTask.SearchCount))
                        {
                            break;
                        }
                    }
                    // VisitsFailureTotal grows in the timeout branch below. Once it reaches
                    // PublicData.ReWebNum, the loop pauses and then ends.
                    if (this.VisitsFailureTotal >= PublicData.ReWebNum)
                    {
                        // This waits up to 181 steps of 500 ms, about 90 seconds. The wait ends
                        // early if Stop changes oThreadStatus, and the loop is left in both cases.
                        int j = 0;
                        while (this.oThreadStatus == "正在采集..." && j <= 180)
                        {
                            Thread.Sleep(500);
                            j++;
                        }
                        break;
                    }
                    // The keyword string is passed so the rule engine can build the request for
                    // this page. The result is an XML string that ParseWebInfo reads.
                    string strXmlWebInfo = (string)this.ruleEvaluator.GetWebInfo(this.XMLdocument, strKeyWords);
                    ParseWebInfo(strXmlWebInfo);
                    CalculatePageRange();
                    // Saving after every page means a stopped or crashed run keeps the progress it
                    // has made.
                    taskRepository.ValidateSubTask(SubTask);

                    // With searchType 5, the run stops when the final-position rule is non-empty
                    // and does not match the keyword string. With searchType 1, it stops when the
                    // rule does match.
                    if (this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("Rule_FinalPosition").Attributes["searchType"].Value.ToLower() == "5"
                        && RulesOperatorV2.GetBaiduMapRegValue(this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("Rule_FinalPosition").InnerText, strKeyWords).Length == 0
                        && this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("Rule_FinalPosition").InnerText.Length != 0)
                    {
                        this.oThreadStatus = "线程停止";
                        // The second argument selects how DonecacheData records the subtask; 1 is
                        // passed for a stop here and 0 for a timeout below.
                        DonecacheData(SubTask, 1);
                    }
                    else if (this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("Rule_FinalPosition").Attributes["searchType"].Value.ToLower() == "1"
                        && RulesOperatorV2.GetBaiduMapRegValue(this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("Rule_FinalPosition").InnerText, strKeyWords).Length != 0
                        && this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("Rule_FinalPosition").InnerText.Length != 0)
                    {
                        this.oThreadStatus = "线程停止";
                        DonecacheData(SubTask, 1);
                    }
                    if (this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("Rule_FinalPosition").Attributes["searchType"].Value.ToLower() == "1"
                        && RulesOperatorV2.GetBaiduMapRegValue(this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("Rule_FinalPosition").InnerText, strKeyWords).Length != 0
                        && this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("Rule_FinalPosition").InnerText.Length != 0)
                    {
                        this.oThreadStatus = "线程停止";
                    }
                    // The per-page failure count restarts for each page, while VisitsFailureTotal
                    // keeps counting across pages.
                    SubTask.VisitFailuresCount = 0;
                    SubTask.PageNum++;

                    // When the timeout rule (searchType 5) matches, the page counts as failed and
                    // is retried.
                    if (this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("Rule_FilterWebConnectionTimeOut").Attributes["searchType"].Value.ToLower() == "5"
                        && RulesOperatorV2.GetBaiduMapRegValue(this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("Rule_FilterWebConnectionTimeOut").InnerText, strKeyWords).Length != 0
                        && this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("Rule_FilterWebConnectionTimeOut").InnerText.Length != 0)
                    {
                        // The status is reset to collecting, which overrides a stop set by the
                        // final-position checks above in the same pass.
                        this.oThreadStatus = "正在采集...";
                        DonecacheData(SubTask, 0);
                        // This undoes the increment made above, so the next pass requests the same
                        // page again.
                        this.SubTask.PageNum--;
                        this.VisitsFailureTotal += 1;
                        // This waits about 30 seconds (61 steps of 500 ms) before retrying. Stop
                        // ends the wait early.
                        int j = 0;
                        while (this.oThreadStatus == "正在采集..." && j <= 60)
                        {
                            Thread.Sleep(500);
                            j++;
                        }
                    }
                }
                taskRepository.ValidateSubTask(SubTask);
                return;
            }
            catch (ThreadAbortException)
            {
                // Exceptions are swallowed; the finally block still saves progress and raises
                // completion.
                return;
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                // Page range and save run again here so that the state of an aborted or failed run
                // is also stored. OnCompleted fires exactly once per call.
                CalculatePageRange();
                taskRepository.ValidateSubTask(SubTask);
                OnCompleted();
            }
        }

        /// <summary>
        /// 停止搜索线程 数据管理处调用
        /// </summary>
        public Boolean Stop()
        {
            try
            {
                // Setting this first makes the search loop and its sleep waits exit at their next
                // check.
                this.oThreadStatus = "线程停止";
                // Running records are gathered into a separate list because removing them from
                // DetailRecordList while enumerating it would throw.
                List<DetailRecord> DetailRecordQueue = new List<DetailRecord>();
                foreach (DetailRecord TheRecord in this.DetailRecordList)
                {
                    if (TheRecord.IsRunning)
                    {
                        TheRecord.Stop();
                        DetailRecordQueue.Add(TheRecord);
                    }
                }
                RegCheck RegCheck = new RegCheck();

                // Usage is reported only for a paid user past 183 records.
                if (this.SubTask.FinishCount > 183 && PublicData.UserType == RegCheck.Encode(PublicData.CorPower + PublicData.souCode, PublicData.souKev, PublicData.souIV)) //满足条件执行
                {
                    TaskRepository TaskHelp = new TaskRepository();
                    TaskHelp.ReportChannelUsage(SubTask.CodeName.ToString());
                }
                foreach (DetailRecord TheRecord in DetailRecordQueue)
                {
                    this.DetailRecordList.Remove(TheRecord);
                }
            }
            catch (ThreadAbortException)
            {
                // Stop reports true on every path, including after an exception, so callers cannot
                // tell whether it failed.
                return true;
            }
            catch (Exception)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// 登录账户并保存登录cookie
        /// </summary>
        private void EnsureLoggedIn()
        {
            // Counts login attempts; at most three are made.
            int loopCon = 0;
            try
            {
                // The login attempts run only when the rule names a login.
                if (this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("LoginStatus").InnerText.Trim() != "")
                {
                    loopCon = 0;
                    while (loopCon < 3) //允许失败3次
                    {
                        // The login method depends on the LoginStatus text and its loginType
                        // attribute: cookie, no attribute, verify with a verifyCode, or plain
                        // login otherwise.
                        if (this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("LoginStatus").InnerText.ToLower() == "cookie")
                        {
                            SubTask.Cookie = this.webHtmlOperator.Login(SubTask.PostPara, SubTask.WebsiteName);
                        }
                        else if (this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("LoginStatus").Attributes["loginType"] == null)
                        {
                            SubTask.Cookie = this.webHtmlOperator.Login(this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("LoginStatus").InnerText, SubTask.WebsiteName);
                        }
                        else if (this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("LoginStatus").Attributes["loginType"].Value.ToLower() == "verify")
                        {
                            SubTask.Cookie = this.webHtmlOperator.LoginWithVerify(this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("LoginStatus").InnerText, SubTask.WebsiteName,
                                "verify", this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("LoginStatus").Attributes["verifyCode"].Value.ToString());
                        }
                        else
                        {
                            SubTask.Cookie = this.webHtmlOperator.Login(this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("LoginStatus").InnerText, SubTask.WebsiteName);
                        }
                        // An empty TaskStatus ends the retries; any other value leads to
                        // another attempt, up to three in total.
                        if (SubTask.TaskStatus == "")
                            break;
                        loopCon++;
                    }
                }
                // Without a site login, the shared PublicData.m_LoginCookie is used when there is one.
                if (this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("LoginStatus").InnerText.Trim() == "" && PublicData.m_LoginCookie != "")
                {
                    SubTask.Cookie = PublicData.m_LoginCookie;
                }
                return;
            }
            catch
            {
                // Login errors are swallowed, so SubTask.Cookie may be left unchanged.
                return;
            }
        }

        /// <summary>
        /// 下载页面内容并定位数据段
        /// </summary>
        private void DownloadContent()
        {
            WebClient client;
            try
            {
                // The download happens only when an htmlSize attribute exists under
                // TotalPageSpider. Otherwise CDSBuffer and CDSindex keep their previous values.
                if (this.XMLdocument.DocumentElement.SelectSingleNode("//TotalPageSpider//@htmlSize") != null)
                {
                    client = new WebClient();
                    client.Encoding = Encoding.UTF8;
                    // The next-page URL is read from the rule document, and the raw response bytes
                    // are stored in CDSBuffer.
                    this.CDSBuffer = client.DownloadData(this.XMLdocument.SelectSingleNode("Records").SelectSingleNode("NextPage_Next_Page//Url").InnerText);
                    client.Dispose();
                    // CDSindex is where ruleEvaluator locates the data section inside the
                    // downloaded bytes.
                    this.CDSindex = this.ruleEvaluator.FindContentIndex(this.CDSBuffer);
                }
            }
            catch
            {
                return;
            }
        }
    }
}
