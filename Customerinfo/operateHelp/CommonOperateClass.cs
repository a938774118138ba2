using System;
using System.Collections.Generic;
using System.Data;

namespace Customerinfo.operateHelp
{
    /// <summary>
    /// 任务列表的公共操作：从任务表 whlbk 读取任务并填充 UTaskList。
    /// whlbk：根任务 parentId=0，子任务（一个网站一行）parentId=根任务id；IsFinish 0 搜索中，1 已完成。
    /// </summary>
    public class CommonOperateClass
    {
        /// <summary>
        /// 按列表类型（0 搜索中，1 已完成，-1 全部）重新填充任务列表并返回它
        /// </summary>
        /// <param name="list">任务列表</param>
        /// <param name="listType">0 搜索中，1 已完成，-1 全部</param>
        /// <param name="showType">节点展示形式，1 结果展示（带选择框），0 普通展示</param>
        public UTaskList LoadSearchTask(UTaskList list, int listType, int showType)
        {
            list.ClearNode();
            list.m_strListType = listType.ToString();
            DataTable rows = new dbOperate().ExecuteQuery("select id,parentId,TaskName,WebsiteName,TaskStatus,IsFinish,CreateDateTime,ymnr,jsjg,ymnrmax from whlbk order by id");
            list.addCT(GetTaskGroups(rows, listType), showType);
            return list;
        }

        public UTaskList InitTaskList(UTaskList list, int listType)
        {
            return LoadSearchTask(list, listType, 0);
        }

        public UTaskList InitTaskList(UTaskList list, int listType, int showType)
        {
            return LoadSearchTask(list, listType, showType);
        }

        public UTaskList getNewInstanceNoBorder(UTaskList list, int listType, int showType)
        {
            return LoadSearchTask(list, listType, showType);
        }

        /// <summary>
        /// 把任务表的行分组：每组 [0] 为根任务，[1..] 为其子任务；没有子任务的根任务不列出
        /// </summary>
        public static List<List<MD_TaskInfo>> GetTaskGroups(DataTable rows, int listType)
        {
            List<List<MD_TaskInfo>> groups = new List<List<MD_TaskInfo>>();
            Dictionary<int, List<MD_TaskInfo>> byRoot = new Dictionary<int, List<MD_TaskInfo>>();
            foreach (DataRow row in rows.Rows)
            {
                MD_TaskInfo task = ToTaskInfo(row);
                if (task.ParentID == 0 && (listType < 0 || task.IsFinish == listType))
                {
                    List<MD_TaskInfo> group = new List<MD_TaskInfo>();
                    group.Add(task);
                    byRoot[task.ID] = group;
                    groups.Add(group);
                }
            }
            foreach (DataRow row in rows.Rows)
            {
                MD_TaskInfo task = ToTaskInfo(row);
                if (task.ParentID != 0 && byRoot.ContainsKey(task.ParentID))
                    byRoot[task.ParentID].Add(task);
            }
            groups.RemoveAll(g => g.Count < 2);
            return groups;
        }

        private static MD_TaskInfo ToTaskInfo(DataRow row)
        {
            MD_TaskInfo task = new MD_TaskInfo();
            task.ID = ToInt(row["id"]);
            task.ParentID = ToInt(row["parentId"]);
            task.TaskName = Convert.ToString(row["TaskName"]);
            task.WebsiteName = Convert.ToString(row["WebsiteName"]);
            task.TaskStatus = ToInt(row["TaskStatus"]);
            task.IsFinish = ToInt(row["IsFinish"]);
            DateTime created;
            DateTime.TryParse(Convert.ToString(row["CreateDateTime"]), out created);
            task.CreateDateTime = created;
            task.SearchCount = ToInt(row["ymnrmax"]);
            // 子任务的采集数为 ymnr，根任务为其子任务之和 jsjg
            task.FinishCount = task.ParentID == 0 ? ToInt(row["jsjg"]) : ToInt(row["ymnr"]);
            return task;
        }

        private static int ToInt(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// 已采集的客户信息条数
        /// </summary>
        public object GetCommonInfoCount()
        {
            return new dbOperate().GetSingle("select count(*) from t_wzzs_khzl");
        }

        /// <summary>
        /// 未完成的任务数
        /// </summary>
        public object GetUnfinishedTaskTotal()
        {
            return new dbOperate().GetSingle("select count(*) from whlbk where parentId=0 and IsFinish=0");
        }
    }
}
