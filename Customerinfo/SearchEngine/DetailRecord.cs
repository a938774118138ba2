/*
 * One item of a list page. On its own thread it waits for a free detail slot (EngineControl's
 * per-site detail counters and ListRecord's shared running count), fetches the item's page (or
 * takes the text it was given), parses it into a record, asks EmailExtractor for an address when the
 * settings want e-mail and the page gave none, saves it through TaskRepository.SaveEntity and raises
 * CompletedOneRecord. The rule's Rule_Detail node holds one child per record field, named after the
 * field, whose text is a pattern for RulesOperatorV2.GetBaiduMapRegValue.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml;
using Customerinfo.operateHelp;
using EmailExtraction;
using TaskData;

namespace Customerinfo.SearchEngine
{
    /// <summary>A record was parsed and handed to the database; e.DataList is the Entity_DataList_* record.</summary>
    public delegate void CompletedOneRecord(object sender, DataEventArgs e);

    public class DetailRecord
    {
        private static readonly object slotLock = new object();

        private readonly XmlDocument rules;

        private readonly Entity_SubTask subTask;

        private readonly string url;

        private string html;

        private volatile bool running;

        private volatile bool stopped;

        public event CompletedOneRecord CompletedOneRecord;

        /// <param name="html">The item's text when the list page holds it, or null to fetch url.</param>
        public DetailRecord(XmlDocument rules, Entity_SubTask subTask, string url, string html)
        {
            this.rules = rules;
            this.subTask = subTask;
            this.url = url;
            this.html = html;
        }

        public bool IsRunning
        {
            get { return running; }
        }

        /// <summary>True when the page could not be had or gave no field.</summary>
        public bool Failed { get; private set; }

        public void Start()
        {
            running = true;
            Thread thread = new Thread(new ThreadStart(Run));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>A record still waiting for a slot ends without fetching; one already fetching is not saved.</summary>
        public void Stop()
        {
            stopped = true;
        }

        private void Run()
        {
            EngineControl engine = new EngineControl();
            bool counted = false;
            try
            {
                while (!stopped && !counted)
                {
                    lock (slotLock)
                    {
                        if (engine.JudgeSubDetalRecordBegin(subTask.XMLName, PublicData.SearchTaskModel)
                            && (ListRecord.MaxDetailRecordRuning <= 0 || ListRecord.DetailRecordRuningCount < ListRecord.MaxDetailRecordRuning))
                        {
                            engine.DetalRecordCumulate(subTask.XMLName);
                            ListRecord.DetailRecordRuningCount++;
                            counted = true;
                        }
                    }
                    if (!counted)
                    {
                        Thread.Sleep(100);
                    }
                }
                if (stopped)
                {
                    return;
                }
                if (html == null)
                {
                    html = new RulesOperator().GetHTMLContent(rules, url);
                }
                Entity_DataList row = Parse(html);
                if (row == null)
                {
                    Failed = true;
                    return;
                }
                if (PublicData.GetEmail && Convert.ToString(DataFilter.GetValue("Email", row)) == "")
                {
                    string email = new EmailExtractor().ExtractEmailAddress(Convert.ToString(DataFilter.GetValue("ComName", row)));
                    if (email != "")
                    {
                        SetField(row, "Email", email);
                    }
                }
                if (stopped)
                {
                    return;
                }
                new TaskRepository().SaveEntity(row);
                CompletedOneRecord?.Invoke(this, new DataEventArgs(row));
            }
            catch (Exception ex)
            {
                Failed = true;
                ClassFileLog.WriteLog(ex.Message + "---" + url);
            }
            finally
            {
                if (counted)
                {
                    lock (slotLock)
                    {
                        engine.DetalRecordReduce(subTask.XMLName);
                        ListRecord.DetailRecordRuningCount--;
                        ListRecord.DetailRecordTotal++;
                    }
                }
                running = false;
            }
        }

        /// <summary>
        /// Fills a record of RecordType from the page by the Rule_Detail patterns (markup dropped, entities decoded),
        /// plus TaskID (the sub-task), SearchUrl and SearchDate. Null when no field was found.
        /// </summary>
        private Entity_DataList Parse(string page)
        {
            XmlNode fields = rules.DocumentElement.SelectSingleNode("Rule_Detail");
            if (fields == null || string.IsNullOrEmpty(page))
            {
                return null;
            }
            Entity_DataList row = (Entity_DataList)Activator.CreateInstance(RecordType());
            bool found = false;
            foreach (XmlNode field in fields.ChildNodes)
            {
                if (field.NodeType != XmlNodeType.Element || field.InnerText.Trim() == "")
                {
                    continue;
                }
                string value = RulesOperatorV2.GetBaiduMapRegValue(field.InnerText.Trim(), page);
                value = HttpUtility.HtmlDecode(Regex.Replace(value, "<[^<>]*>", "")).Trim();
                if (value != "" && SetField(row, field.Name, value))
                {
                    found = true;
                }
            }
            if (!found)
            {
                return null;
            }
            row.TaskID = subTask.ID;
            SetField(row, "SearchUrl", url);
            SetField(row, "SearchDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return row;
        }

        /// <summary>The Entity_DataList_* whose properties name most of the configured fields (ConfigUtil.m_AllFiledName).</summary>
        private static Type RecordType()
        {
            Type best = null;
            int bestCount = -1;
            foreach (Type type in new Type[] { typeof(Entity_DataList_Customer), typeof(Entity_DataList_Foreign), typeof(Entity_DataList_Shop) })
            {
                int count = 0;
                foreach (string name in ConfigUtil.m_AllFiledName ?? new List<string>())
                {
                    if (type.GetProperty(name, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public) != null)
                    {
                        count++;
                    }
                }
                if (count > bestCount)
                {
                    best = type;
                    bestCount = count;
                }
            }
            return best;
        }

        private static bool SetField(object row, string name, string value)
        {
            if (row.GetType().GetProperty(name, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public) == null)
            {
                return false;
            }
            DataFilter.SetValue(name, value, row);
            return true;
        }
    }
}
