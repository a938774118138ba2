// The vendor server's task interface: FinishTask posts the ids of tasks marked finished.
using System;
using Customerinfo.SearchEngine;

namespace Customerinfo.operateHelp
{
    public static class InterfaceHelp
    {
        /// <summary>
        /// Posts the task ids (already URL-encoded) and their level to the vendor's server (FinishTask of its web service);
        /// throws when no answer comes.
        /// </summary>
        public static void FinishTask(string data, string level)
        {
            string answer = new WebHtmlOperator().GetRemoteHtmlCode("data=" + data + "&level=" + level,
                PublicData.Elrenix_ServerLoginURL + "/FinishTask", "post", 0, "", "");
            if (answer == "")
                throw new Exception("提交时服务器无响应");
        }
    }
}
