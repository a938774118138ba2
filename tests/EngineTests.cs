// Search engine (job 22): a sub-task crawled through ListRecord as SearchCenter starts it, against pages the
// local web server stand-in (stubs/LocalWebServer) serves from a temporary folder, then the rules beneath.
// Rule and e-mail XML carry the hidden-string tokens ("_" + id) where the code reads hidden node names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using App.Security;
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;
using Xunit;

namespace Customerinfo.Tests
{
    public class EngineTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
        private readonly LocalWebServer.Server server;
        private readonly string site;

        public EngineTests()
        {
            Directory.CreateDirectory(folder);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new LocalWebServer.Server(folder, port);
            site = "http://127.0.0.1:" + port + "/";

            PublicData.ReWebNum = 5;
            PublicData.TautologyNum = 0;
            PublicData.SearchTaskModel = 2;
            PublicData.RuningLinkNum = 2;
            PublicData.GetEmail = false;
            PublicData.Elrenix_ServerLoginURL = site + "account.asmx";
            PublicData.Elrenix_ServerXMLURL = site + "xml";

            Serve("list_1.html", "<a class=\"co\" href=\"d1.html\">1</a> <a class=\"co\" href=\"/d2.html\">2</a>");
            Serve("list_2.html", "<a class=\"co\" href=\"d3.html\">3</a> <a class=\"co\" href=\"d4.html\">4</a>");
            Serve("list_3.html", "<a class=\"co\" href=\"d5.html\">5</a>");
            for (int i = 1; i <= 5; i++)
            {
                Serve("d" + i + ".html", "<h1>Acme Trading Company " + i + "</h1><p>Tel: 010-555000" + i + "</p>");
            }
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Crawl_StartedAsSearchCenterDoes_SavesEachItemWithEmailAndEndsAtThePageLimit()
        {
            // SearchCenter loads the e-mail settings from the vendor XML server when the settings ask for e-mail.
            Serve("xml", EmailXml().ToString());
            Serve("search.html", "<p>About 25 results</p><p>write to <b>info@acme.test</b></p>");
            PublicData.GetEmail = true;
            PublicData.EmailNum = 1;
            PublicData.EmailXml = new XmlControl().POST(PublicData.Elrenix_ServerXMLURL + "?method=writeEmail");

            // A sub-task as SearchCenter makes it has no address of its own: the site's rule gives it.
            ListRecord record = StartRecord("crawl", T(5662), "", 10, "2,5,3,100,0", null, 0, site + "list_{page}.html?kw={keyword}");
            List<Entity_DataList_Customer> saved = Collect(record);

            Assert.True(WaitCompleted(record));
            Assert.Equal(new[] { "Acme Trading Company 1", "Acme Trading Company 2", "Acme Trading Company 3", "Acme Trading Company 4" },
                saved.Select(r => r.ComName).OrderBy(n => n).ToArray());
            Entity_DataList_Customer first = saved.Single(r => r.ComName.EndsWith("1"));
            Assert.Equal("010-5550001", first.Phone);
            Assert.Equal(site + "d1.html", first.SearchUrl);
            Assert.Equal(7, first.TaskID);
            Assert.Contains("info@acme.test", first.Email);
            Assert.Equal(4, record.SubTask.FinishCount);
            Assert.Equal(1, record.SubTask.IsFinish);
            Assert.Contains("/list_2.html?kw=acme%20trading", server.Requests);
            Assert.Contains("/d2.html", server.Requests);
            Assert.DoesNotContain(server.Requests, r => r.StartsWith("/list_3.html"));
        }

        [Fact]
        public void Crawl_StopsInsidePageOnceSearchCountIsReached()
        {
            ListRecord record = StartRecord("count", T(5662), site + "list_{page}.html", 3, "2,5,3,100,0");
            List<Entity_DataList_Customer> saved = Collect(record);

            Assert.True(WaitCompleted(record));
            Assert.Equal(3, saved.Count);
            Assert.Equal(3, record.SubTask.FinishCount);
            Assert.Equal(1, record.SubTask.IsFinish);
            Assert.DoesNotContain("/d4.html", server.Requests);
        }

        [Fact]
        public void Crawl_SingleLevelListingAtOneAddress_TakesRecordsFromTheListAndFinishes()
        {
            Serve("shops.html", "<div class=\"co\"><h1>North Shop</h1>Tel: 1</div><div class=\"co\"><h1>South Shop</h1>Tel: 2</div>");
            ListRecord record = StartRecord("single", T(5672), site + "shops.html", 0, "2,5,3,100,0",
                "<div class=\"co\">.*?</div>");
            List<Entity_DataList_Customer> saved = Collect(record);

            Assert.True(WaitCompleted(record));
            Assert.Equal(new[] { "North Shop", "South Shop" }, saved.Select(r => r.ComName).OrderBy(n => n).ToArray());
            Assert.Equal(1, record.SubTask.IsFinish);
            Assert.Equal(new[] { "/shops.html" }, server.Requests.Where(r => !r.StartsWith("/xml")).ToArray());
        }

        [Fact]
        public void Stop_EndsACrawlWaitingForDetailSlots_AndSendsNoUsageReportForAnUnpaidUser()
        {
            // A detail limit of 0 for this site keeps every item waiting for a slot.
            ListRecord record = StartRecord("stop", T(5662), site + "list_{page}.html", 0, "2,5,0,100,0", null, 184);
            Assert.True(SpinWait.SpinUntil(() => record.DetailRecordList.Count == 2, 10000));

            Assert.True(record.Stop());
            Assert.True(WaitCompleted(record));
            Assert.Equal(0, record.SubTask.IsFinish);
            Assert.DoesNotContain(server.Requests, r => r.StartsWith("/d"));
            Assert.DoesNotContain(server.Requests, r => r.StartsWith("/account.asmx"));
        }

        [Fact]
        public void ValidateSubTask_UnpaidUserPast985Records_LosesTheUserType()
        {
            string userType = PublicData.UserType;
            try
            {
                PublicData.UserType = "paid?";
                Repository("ValidateSubTask", new Entity_SubTask { FinishCount = 985 });
                Assert.Equal("paid?", PublicData.UserType);

                Repository("ValidateSubTask", new Entity_SubTask { FinishCount = 986 });
                Assert.Equal(T(1238), PublicData.UserType);
            }
            finally
            {
                PublicData.UserType = userType;
            }
        }

        [Fact]
        public void SaveEntity_AutoDedupeWhenTheDuplicateCountCannotBeHad_NeitherCountsADuplicateNorThrows()
        {
            List<string> fields = ConfigUtil.m_AllFiledName;
            try
            {
                ConfigUtil.m_AllFiledName = new List<string> { "ComName" };
                PublicData.chkisAutoDuplicate = true;
                int duplicates = PublicData.AutoDuplicateCount;

                // The duplicate count and the insert are hidden SQL: the count fails here.
                Assert.Equal(-1, Repository("SaveEntity", new Entity_DataList_Customer { ComName = "Acme" }));
                Assert.Equal(duplicates, PublicData.AutoDuplicateCount);
            }
            finally
            {
                PublicData.chkisAutoDuplicate = false;
                ConfigUtil.m_AllFiledName = fields;
            }
        }

        [Fact]
        public void GetInfoFromMemberListUrl_GivesEachItemWithItsLink_AndNothingForAMissingPage()
        {
            Serve("rule.xml", Rule(T(5662), ItemLink, null).ToString());
            XmlDocument rules = new XmlControl().POST(site + "rule.xml");
            RulesOperator rulesOperator = new RulesOperator();

            List<List<string>> rows = rulesOperator.GetInfoFromMemberListUrl(rules, site + "list_1.html");
            Assert.Equal(new[] { "d1.html", "/d2.html" }, rows.Select(r => r[1]).ToArray());
            Assert.Empty(rulesOperator.GetInfoFromMemberListUrl(rules, site + "missing.html"));
        }

        [Fact]
        public void CheckFilePre_NumbersOnlyThisExportsCopies()
        {
            RulesOperator rulesOperator = new RulesOperator();
            Assert.Equal(3, rulesOperator.CheckFilePre("task", Path.Combine("out", "task(3).xls")));
            Assert.Equal(0, rulesOperator.CheckFilePre("task", Path.Combine("out", "task.xls")));
            Assert.Equal(0, rulesOperator.CheckFilePre("task", Path.Combine("out", "task2(5).xls")));
        }

        private const string ItemLink = "<a class=\"co\" href=\"([^\"]+)\"";

        /// <summary>
        /// What SearchCenter does for a selected sub-task: a record as initListRecordList makes it, the site's rule XML from
        /// the vendor XML server (RunSearch3), the site's engine slot, Start.
        /// </summary>
        private ListRecord StartRecord(string xmlName, string taskType, string soUrl, int searchCount, string taskValue,
            string listItem = null, int finishCount = 0, string ruleAddress = null)
        {
            Serve("xml" + T(32338) + xmlName, Rule(taskType, listItem ?? ItemLink, ruleAddress).ToString());
            ListRecord record = new ListRecord();
            record.ID = 7;
            record.SubTask.ID = 7;
            record.SubTask.RootID = 3;
            record.SubTask.TaskName = "acme trading";
            record.SubTask.XMLName = xmlName;
            record.SubTask.SearchCount = searchCount;
            record.SubTask.FinishCount = finishCount;
            record.SubTask.SoUrl = soUrl;
            record.XMLdocument = new XmlControl().POST(PublicData.Elrenix_ServerXMLURL + T(32338) + xmlName);
            EngineControl engine = new EngineControl();
            Assert.True(engine.JudgeBeginTask(xmlName, PublicData.SearchTaskModel, taskValue));
            engine.TaskCumulate(xmlName);
            ManualResetEventSlim done = new ManualResetEventSlim();
            completed[record] = done;
            record.Completed += (s, e) => done.Set();
            Assert.True(record.Start());
            return record;
        }

        private readonly Dictionary<ListRecord, ManualResetEventSlim> completed = new Dictionary<ListRecord, ManualResetEventSlim>();

        private bool WaitCompleted(ListRecord record)
        {
            return completed[record].Wait(30000);
        }

        private static List<Entity_DataList_Customer> Collect(ListRecord record)
        {
            List<Entity_DataList_Customer> saved = new List<Entity_DataList_Customer>();
            record.OneRecordCompleted += (s, e) => { lock (saved) saved.Add((Entity_DataList_Customer)e.DataList); };
            return saved;
        }

        /// <summary>Rule XML: pages of 2 items, 2 pages at most, end-format and lock rules off, the page address when given.</summary>
        private static XElement Rule(string taskType, string listItem, string address)
        {
            return new XElement(T(2662), new XAttribute("encoding", "utf-8"),
                new XElement(T(5640), taskType), new XElement(T(5746), 2), new XElement(T(5770), 2),
                new XElement(T(5916), new XAttribute(T(5940), T(5954))), new XElement(T(5978), new XAttribute(T(5940), "0")),
                address == null ? null : new XElement("NextPage_Next_Page", new XElement("Url", address)),
                new XElement("Rule_ListItem", listItem),
                new XElement("Rule_Detail", new XElement("ComName", "<h1>(.*?)</h1>"), new XElement("Phone", @"Tel:\s*([\d-]+)")));
        }

        /// <summary>E-mail settings: the four search sources alike, all pointing at search.html.</summary>
        private XElement EmailXml()
        {
            return new XElement(T(2662), new[] { 5440, 5600, 5614, 5626 }.Select(source => new XElement(T(source),
                new XElement(T(5454), site + "search.html?q="), new XElement(T(5472), ""), new XElement(T(2152), "get"),
                new XElement(T(5492), @"About (\d+) results"), new XElement(T(5522), @"([\w.]+@[\w.]+\w)"))));
        }

        /// <summary>The hidden-string stand-in's token for an id.</summary>
        private static string T(int id)
        {
            return CryptoUtil.DecryptString(id);
        }

        private void Serve(string name, string text)
        {
            File.WriteAllText(Path.Combine(folder, name), text);
        }

        /// <summary>Calls a method of the (internal) TaskData.TaskRepository on a new instance.</summary>
        private static object Repository(string method, object argument)
        {
            Type type = typeof(ListRecord).Assembly.GetType("TaskData.TaskRepository");
            MethodInfo info = type.GetMethod(method);
            if (info.IsGenericMethodDefinition)
            {
                info = info.MakeGenericMethod(argument.GetType());
            }
            return info.Invoke(Activator.CreateInstance(type), new[] { argument });
        }
    }
}
