// Stand-in for the vendor server's task interface (InterfaceHelp.FinishTask posts the ids of tasks marked finished).
// The server can't be had here: the stand-in records what it was asked and sends nothing.
using System.Collections.Generic;

namespace Customerinfo.operateHelp
{
    public static class InterfaceHelp
    {
        /// <summary>Each call as "data+level", in order.</summary>
        public static readonly List<string> FinishedTasks = new List<string>();

        public static void FinishTask(string data, string level)
        {
            lock (FinishedTasks)
                FinishedTasks.Add(data + "+" + level);
        }
    }
}
