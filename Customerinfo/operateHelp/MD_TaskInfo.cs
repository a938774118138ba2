using System;

namespace Customerinfo.operateHelp
{
    /// <summary>
    /// One search task row: in a task list element [0] is the root (keyword) task, [1..] its sub-tasks, one a web site.
    /// </summary>
    public class MD_TaskInfo
    {
        public int ID { get; set; }
        public string TaskName { get; set; }
        /// <summary>0 waiting, 1 searching, 2 finished.</summary>
        public int TaskStatus { get; set; }
        public string WebsiteName { get; set; }
        public DateTime CreateDateTime { get; set; }
        public int SearchCount { get; set; }
        public int FinishCount { get; set; }
        public int IsFinish { get; set; }
        /// <summary>The root task's ID for a sub-task; 0 on a root.</summary>
        public int ParentID { get; set; }

        /// <summary>The task's name (the export file is named after it).</summary>
        public override string ToString()
        {
            return TaskName;
        }
    }
}
