/*
 * ListRecord's page work, shared by its loops: the request for each page, the site throttle before
 * it, handing a page's items to DetailRecords, the end-of-range test, saving progress and the
 * completion events. The page address is SubTask.SoUrl, or the rule's NextPage_Next_Page/Url when
 * the sub-task has none, with {page} for the page number and {keyword} for the sub-task's keyword
 * (ItemContext, else TaskName).
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Web;
using System.Xml;
using Customerinfo.operateHelp;
using SecurityHelpers;
using TaskData;

namespace Customerinfo.SearchEngine
{
    public partial class ListRecord
    {
        /// <summary>The crawl thread has ended.</summary>
        public event EventHandler Completed
        {
            add { completedHandler += value; }
            remove { completedHandler -= value; }
        }

        /// <summary>Raised after Completed when the sub-task is finished (IsFinish 1).</summary>
        public event EventHandler Finished
        {
            add { completedHandler2 += value; }
            remove { completedHandler2 -= value; }
        }

        /// <summary>The crawl logged an error.</summary>
        public event EventHandler Error
        {
            add { errorHandler += value; }
            remove { errorHandler -= value; }
        }

        /// <summary>One record of this sub-task was parsed and saved.</summary>
        public event CompletedOneRecord OneRecordCompleted
        {
            add { completedOneRecord += value; }
            remove { completedOneRecord -= value; }
        }

        internal static string GetString(int id)
        {
            return CryptoHelper.DecryptStringResource(id);
        }

        /// <summary>
        /// The address of page PageNum (from 1). An address without {page} is a single page: once it has been asked the
        /// sub-task is finished and this gives "", which ends the loop.
        /// </summary>
        private string BuildSubTaskMessage(string previous)
        {
            if (SubTask.PageNum < 1)
            {
                SubTask.PageNum = 1;
            }
            string address = PageAddress();
            if (previous != "" && !address.Contains("{page}"))
            {
                SubTask.IsFinish = 1;
                return "";
            }
            string keyword = SubTask.ItemContext != "" ? SubTask.ItemContext : SubTask.TaskName;
            return address.Replace("{keyword}", webHtmlOperator.Encrypt(keyword)).Replace("{page}", SubTask.PageNum.ToString());
        }

        private string PageAddress()
        {
            XmlNode url = SubTask.SoUrl != "" ? null : XMLdocument.DocumentElement?.SelectSingleNode("NextPage_Next_Page//Url");
            return url == null ? SubTask.SoUrl : url.InnerText.Trim();
        }

        /// <summary>Counts a request to the site; past the site's threshold it waits the site's interval (ms) first (EngineControl).</summary>
        private void ProcessSubTask(string message)
        {
            EngineControl engine = new EngineControl();
            engine.SearchRecordTotalCumulate(SubTask.XMLName);
            int wait = engine.JudgeInterval(SubTask.XMLName, PublicData.SearchTaskModel);
            if (wait > 0)
            {
                for (int waited = 0; waited < wait && oThreadStatus == GetString(5736); waited += 500)
                {
                    Thread.Sleep(500);
                }
                engine.SearchRecordTotalClear(SubTask.XMLName);
            }
        }

        /// <summary>Fetches and saves each item of a list page (GetInfoFromMemberList when set, else Rule_ListItem matches).</summary>
        private void ProcessListHtml(string html)
        {
            List<DetailRecord> records = new List<DetailRecord>();
            foreach (List<string> row in GetInfoFromMemberList ?? ruleEvaluator.GetListItems(XMLdocument, html))
            {
                records.Add(new DetailRecord(XMLdocument, SubTask, ItemUrl(row.Count > 1 ? row[1] : row[0]), null));
            }
            RunDetailRecords(records);
        }

        /// <summary>
        /// A one-level listing: each Rule_ListItem match is a record itself, parsed without a fetch. A page with no
        /// item ends the sub-task; a page that could not be had counts a failed visit.
        /// </summary>
        private void ProcessSearchTask(string html, string url)
        {
            if (html == "")
            {
                VisitsFailureTotal++;
                SubTask.VisitFailuresCount++;
                return;
            }
            List<DetailRecord> records = new List<DetailRecord>();
            foreach (List<string> row in ruleEvaluator.GetListItems(XMLdocument, html))
            {
                records.Add(new DetailRecord(XMLdocument, SubTask, url, row[0]));
            }
            if (records.Count == 0)
            {
                SubTask.IsFinish = 1;
                oThreadStatus = GetString(5966);
                return;
            }
            RunDetailRecords(records);
        }

        /// <summary>Fetches and saves each item of GetWebInfo's reply.</summary>
        private void ParseWebInfo(string xml)
        {
            XmlDocument info = new XmlDocument();
            info.LoadXml(xml);
            List<DetailRecord> records = new List<DetailRecord>();
            foreach (XmlNode item in info.SelectNodes("WebInfo/Item/@Url"))
            {
                records.Add(new DetailRecord(XMLdocument, SubTask, ItemUrl(item.Value), null));
            }
            RunDetailRecords(records);
        }

        /// <summary>
        /// Runs the records, no more than the sub-task still lacks (PublicData.RuningLinkNum at a time over all
        /// sub-tasks), and waits for them; they are stopped once the status is no longer the running one Start set.
        /// Each failed one counts a failed visit.
        /// </summary>
        private void RunDetailRecords(List<DetailRecord> records)
        {
            if (SubTask.SearchCount != 0 && records.Count > SubTask.SearchCount - SubTask.FinishCount)
            {
                records = records.GetRange(0, Math.Max(0, SubTask.SearchCount - SubTask.FinishCount));
            }
            MaxDetailRecordRuning = PublicData.RuningLinkNum;
            lock (DetailRecordList)
            {
                DetailRecordList.AddRange(records);
            }
            foreach (DetailRecord record in records)
            {
                record.CompletedOneRecord += OnDetailRecordCompleted;
                record.Start();
            }
            foreach (DetailRecord record in records)
            {
                while (record.IsRunning)
                {
                    if (oThreadStatus != GetString(5736))
                    {
                        record.Stop();
                    }
                    Thread.Sleep(50);
                }
                if (record.Failed)
                {
                    VisitsFailureTotal++;
                    SubTask.VisitFailuresCount++;
                }
                lock (DetailRecordList)
                {
                    DetailRecordList.Remove(record);
                }
            }
        }

        private void OnDetailRecordCompleted(object sender, DataEventArgs e)
        {
            lock (SubTask)
            {
                SubTask.FinishCount++;
            }
            completedOneRecord?.Invoke(this, e);
        }

        /// <summary>An item link made absolute against the page address.</summary>
        private string ItemUrl(string href)
        {
            href = HttpUtility.HtmlDecode(href.Trim());
            try
            {
                return new Uri(new Uri(PageAddress()), href).AbsoluteUri;
            }
            catch (UriFormatException)
            {
                return href;
            }
        }

        /// <summary>
        /// Marks the sub-task finished once its range is used up: SearchCount records found or, with a SearchCount,
        /// the page past the rule's page limit or past SearchCount items at the rule's count per page.
        /// </summary>
        private void CalculatePageRange()
        {
            if (SubTask.SearchCount == 0)
            {
                return;
            }
            if (SubTask.FinishCount >= SubTask.SearchCount)
            {
                SubTask.IsFinish = 1;
                return;
            }
            try
            {
                XmlNode rule = XMLdocument.SelectSingleNode(GetString(2662));
                int maxPage = Convert.ToInt32(rule.SelectSingleNode(GetString(5746)).InnerText);
                int maxNum = Convert.ToInt32(rule.SelectSingleNode(GetString(5770)).InnerText);
                if (SubTask.PageNum > maxPage || maxNum * (SubTask.PageNum - 1) > SubTask.SearchCount)
                {
                    SubTask.IsFinish = 1;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>Stores the sub-task with IsFinish set to isFinish (1 done, 0 to be retried).</summary>
        private void DonecacheData(Entity_SubTask task, int isFinish)
        {
            task.IsFinish = isFinish;
            new TaskRepository().ValidateSubTask(task);
        }

        private void WriteErrorLog(string message)
        {
            ClassFileLog.WriteLog(message);
            errorHandler?.Invoke(this, EventArgs.Empty);
        }

        private void OnCompleted()
        {
            completedHandler?.Invoke(this, EventArgs.Empty);
            if (SubTask.IsFinish == 1)
            {
                completedHandler2?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
