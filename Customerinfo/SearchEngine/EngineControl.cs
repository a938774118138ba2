/*
 * Keeps one shared, per-site throttling record for every EngineControl instance and answers
 * whether work on a site may start. Each counter array holds the live count at index 0 and the
 * per-mode limit at the index of a search mode. JudgeBeginTask creates a site's record on first
 * use through AddWebSite. The callers raise and lower the counters with the Cumulate/Reduce pairs.
 * JudgeInterval compares the search total against its threshold and hands back the mode's wait
 * time. Site names always match case-insensitively, and each method acts on the first matching
 * record.
 */
using System;
using System.Collections.Generic;
using Customerinfo;//添加引用命名空间

#region//引擎控制类--------------------------
//说明：程序（改）_正在使用停止、引擎列表（改）_正在使用停止、
namespace Customerinfo.SearchEngine
{
    /// <summary>
    /// Every method scans the static engineList, so all instances see and change the same counters;
    /// index 0 of each array is the running count and never a limit.
    /// </summary>
    public class EngineControl
    {
        //引擎列表
        public static List<Entity_EngineControl> engineList = new List<Entity_EngineControl>();

        #region//方法:开始任务判断-----------------------------------------------------
        /// <summary>
        /// 开始任务判断
        /// name:webname
        /// </summary>
        #endregion
        public bool JudgeBeginTask(string webName, int publicSearchModel, string taskValue)
        {
            //参数定义
            bool judgeBeginTask ; //判断开始任务
            // Stays true unless some record's name matches webName after both are lower-cased,
            // which decides whether AddWebSite must create the site.
            bool engineNotExist ; //是否还未建立该网址的引擎

            //param init
            judgeBeginTask = false;
            // False is returned straight from the loop when a matching site is already at its mode
            // limit, so no record is created in that case.
            engineNotExist = true;

            //body

            //遍历每个网筛引擎
            foreach (Entity_EngineControl engine in engineList)
            {
                //>>>如果判断完全同一类型的网筛引擎已模式最大值，则返回引擎已满的错误
                //key = "网址名"
                if (engine.WebName.ToLower() == webName.ToLower())
                {
                    //data=找到key
                    //key = "网站总数+1"
                    if (engine.ListRecordNum[0] + 1 <= (engine.ListRecordNum[publicSearchModel]))
                    {
                        //data=网筛分配引擎的类型的总数+1<=模式最大值
                        engineNotExist = false;
                    }
                    else
                    {
                        //data=已达到模式最大值
                        return judgeBeginTask ;
                    }
                }
            }

            //是否有建立网址类型的引擎
            if (engineNotExist)
            {
                //》》建立网筛引擎
                this.AddWebSite(webName, taskValue);  //添加网筛引擎
            }
            // Reaching here means the site is under its limit or was just added; the running count
            // is not raised here, so TaskCumulate must follow. Example: limit 3 and count 2 gives
            // 3 <= 3, so true; count 3 gives 4 <= 3, so false.
            judgeBeginTask = true;
            return judgeBeginTask ;
        }//返回参数：judgeBeginTask --》"期望值：是否开始任务"

        #region//搜索记录的累计处理-----------------------------------------------------
        /// <summary>
        /// 搜索记录的累计处理
        /// webname
        /// </summary>
        #endregion
        public bool TaskCumulate(string webName)
        {
            //参数定义
            bool taskCumulate=false;

            //param init


            //遍历每个网筛引擎
            foreach (Entity_EngineControl engine in engineList)
            {
                //key = "网址名"
                if (engine.WebName.ToLower() == webName.ToLower())
                {
                    //data=找到key
                    //key="搜索任务的总数+1(搜索任务的累计处理)"
                    engine.ListRecordNum[0] = (engine.ListRecordNum[0] + 1);
                    // Index 0 of ListRecordNum is raised with no upper check, so the limit holds
                    // only if JudgeBeginTask was asked first.
                    taskCumulate = true;//返回累计处理完成
                    break;
                }
                else
                {
                    // A non-match resets the flag, but the loop breaks on a match, so the result
                    // is true only when the site exists; an empty list returns false.
                    taskCumulate = false;//返回累计处理失败
                }
            }

            //返回参数
            return taskCumulate;
        }//返回参数：(bool)"提示信息 --》》网筛引擎的性考虑增加地址和模式(期望值：累计处理是否成功)"

        #region//搜索记录的减少处理-----------------------------------------------------
        /// <summary>
        /// 搜索记录的减少处理
        /// webname
        /// </summary>
        #endregion
        public bool TaskReduce(string webName)
        {
            //参数定义
            bool taskReduce = false;

            //param init

            //遍历每个网筛引擎
            foreach (Entity_EngineControl engine in engineList)
            {
                //key = "网址名"
                if (engine.WebName.ToLower() == webName.ToLower())
                {
                    //data=找到key
                    //key="搜索任务的总数-1(搜索任务的减少处理)"
                    if (engine.ListRecordNum[0] > 0)
                    {
                        // The count is floored at zero, so an extra Reduce cannot push it negative
                        // and later let more tasks start than the limit allows.
                        engine.ListRecordNum[0]--;
                    }
                    // True means the site was found, even when its count was already zero and
                    // nothing changed.
                    taskReduce = true;//返回减少处理完成
                    break;
                }
            }
            //返回参数
            return taskReduce;
        }//返回参数：(bool)"提示信息 --》》网筛引擎的性考虑增加地址和模式(期望值：减少处理是否成功)"

        #region//判断子任务的开始处理-----------------------------------------------------
        /// <summary>
        /// 判断子任务的开始处理
        /// </summary>
        #endregion
        public bool JudgeSubDetalRecordBegin(string webName, int publicSearchModel)
        {
            //参数定义
            bool judgeDetalRecordBegin ;//判断子任务的开始处理

            //param init
            judgeDetalRecordBegin = true;

            //body
            //遍历每个网筛引擎
            foreach (Entity_EngineControl engine in engineList)
            {
                //key = "网址名"
                if (engine.WebName.ToLower() == webName.ToLower())
                {
                    //data=找到key
                    //key = "网站细览总数+1"
                    if (engine.DetalRecordNum[0] + 1 <= (engine.DetalRecordNum[publicSearchModel]))
                    {
                        //data=网站细览记录总数+1<=性能值
                        judgeDetalRecordBegin = true;//返回判断细览子任务开始成功
                    }
                    else
                    {
                        // The flag starts true, so a site with no record is allowed to start
                        // detail work, and no record is created for it, unlike in JudgeBeginTask.
                        // Example: detail limit 10 with 9 running passes; with 10 running it
                        // fails.
                        judgeDetalRecordBegin = false;//返回判断细览子任务开始失败
                        break;
                    }
                }
            }

            //返回参数
            return judgeDetalRecordBegin ;
        }//返回参数：("提示信息 --》》网筛引擎的性考虑增加地址和模式(期望值：判断子任务的开始判断)"

        #region//细览记录数量的累计处理-----------------------------------------------------
        /// <summary>
        /// 细览记录数量的累计处理
        /// webname
        /// </summary>
        #endregion
        public bool DetalRecordCumulate(string webName)
        {
            //参数定义
            bool detalRecordCumulate=false;

            //param init

            //body
            //遍历每个网筛引擎
            foreach (Entity_EngineControl engine in engineList)
            {
                //key = "网址名"
                if (engine.WebName.ToLower() == webName.ToLower())
                {
                    //data=找到key
                    //key="细览任务的总数+1(针对细览任务的累计处理)"
                    engine.DetalRecordNum[0] = (engine.DetalRecordNum[0] + 1);
                    // Raises the running detail count at DetalRecordNum[0] with no limit check, so
                    // JudgeSubDetalRecordBegin should be asked first.
                    detalRecordCumulate = true;//返回累计处理完成
                    break;
                }
                else
                {
                    // As in TaskCumulate, the break on a match leaves true only when the site
                    // exists.
                    detalRecordCumulate = false;//返回累计处理失败
                }
            }

            //result
            return detalRecordCumulate;
        }//返回参数：("提示信息 --》》网筛引擎的性考虑增加地址和模式(期望值：累计处理是否成功)"

        #region//细览记录数量的减少处理-----------------------------------------------------
        /// <summary>
        /// 细览记录数量的减少处理
        /// webname
        /// </summary>
        #endregion
        public bool DetalRecordReduce(string webName)
        {
            //参数定义
            bool detalRecordReduce = false;

            //param init

            //body
            //遍历每个网筛引擎
            foreach (Entity_EngineControl engine in engineList)
            {
                //key = "网址名"
                if (engine.WebName.ToLower() == webName.ToLower())
                {
                    //data=找到key
                    //key="搜索任务的总数-1(细览任务的减少处理)"
                    if (engine.DetalRecordNum[0] > 0)
                    {
                        // The detail count is floored at zero; the method still reports success
                        // for a found site.
                        engine.DetalRecordNum[0]--;
                    }
                    detalRecordReduce = true;//返回减少处理完成
                    break;
                }
            }

            //返回参数
            return detalRecordReduce ;
        }//返回参数：("提示信息 --》》网筛引擎的性考虑增加地址和模式(期望值：减少处理是否成功)"

        #region//检索记录总数的累计值-----------------------------------------------------
        /// <summary>
        /// 检索记录总数的累计值
        /// webname
        /// </summary>
        #endregion
        public bool SearchRecordTotalCumulate(string webName)
        {
            //参数定义
            bool searchRecordTotalCumulate = false;

            //param init

            //body
            //遍历本机引擎列表
            foreach (Entity_EngineControl engine in engineList)
            {
                //key = "网址名"
                if (engine.WebName.ToLower() == webName.ToLower())
                {
                    //data=找到key
                    //key="检索记录的总数+1(检索记录的总数的累计值)"
                    engine.SearchRecordTotal[0] += 1;
                    // The search total only grows here; only SearchRecordTotalClear lowers it, so
                    // JudgeInterval keeps returning a wait time until a clear.
                    searchRecordTotalCumulate = true;
                    break;
                }
            }
            return searchRecordTotalCumulate ;
        }//返回参数：("提示信息 --》》网筛引擎的性考虑增加地址和模式(期望值：检索记录总数的累计处理)"

        #region//检索记录总数的清零处理-----------------------------------------------------
        /// <summary>
        /// 检索记录总数的清零处理
        /// webname
        /// </summary>
        #endregion
        public bool SearchRecordTotalClear(string webName)
        {
            //参数定义
            bool searchRecordTotalClear = false;

            //param init

            //body
            //遍历本机引擎列表
            foreach (Entity_EngineControl engine in engineList)
            {
                //key = "网址名"
                if (engine.WebName.ToLower() == webName.ToLower())
                {
                    //data=找到key
                    //key="检索记录的总数=0(检索记录的总数的清零处理)"
                    engine.SearchRecordTotal[0] = 0; ;
                    // Resets only the running total at index 0; the per-mode thresholds stay as
                    // AddWebSite set them.
                    searchRecordTotalClear = true;
                    break;
                }
                else
                {
                    // Reset for each non-matching record; the break after a match means the result
                    // is false only when no record has this name.
                    searchRecordTotalClear = false;
                }
            }
            return searchRecordTotalClear ;
        }//返回参数：("提示信息 --》》网筛引擎的性考虑增加地址和模式(期望值：检索记录总数的清零处理)"

        #region//断超时(返回等待时间数量)-----------------------------------------------------
        /// <summary>
        /// 判断超时
        /// </summary>
        #endregion
        public int JudgeInterval(string webName, int publicSearchModel)
        {
            //参数定义
            int intervalTime ;

            //param init
            intervalTime = -1;

            //body
            //遍历本机引擎列表
            foreach (Entity_EngineControl engine in engineList)
            {
                //key = "网址名"
                if (engine.WebName.ToLower() == webName.ToLower())
                {
                    //data=找到key
                    //key="检索记录总数超过预设值时返回等待时长(本地预设值)"
                    if (engine.SearchRecordTotal[0] > (engine.SearchRecordTotal[publicSearchModel]))
                    {
                        // The comparison is strictly greater than the threshold. Example:
                        // threshold 100 and total 100 gives -1, while total 101 returns
                        // IntervalTime[mode].
                        intervalTime = engine.IntervalTime[publicSearchModel];
                        break;
                    }

                }
            }

            // -1 means no wait is needed, either because the site has no record or because its
            // total has not passed the threshold.
            return intervalTime ;
        }//返回参数：("本机对象时长 --》》网筛引擎的性考虑增加地址和模式(期望值：超时的返回时间数值)"


        #region//增加网筛的引擎性能-----------------------------------------------------
        /// <summary>
        /// 增加网筛的引擎性能
        /// webname
        /// taskValue=模式,任务总数,细览总数,检索总数,等待时长;
        /// </summary>
        #endregion
        public bool AddWebSite(string webName, string taskValue)
        {
            //参数定义

            bool addSearchEngine ;
            // Set false by any case-insensitive name match; the loop does not break, so it scans
            // the whole list.
            bool engineNotExist ; //是否还未建立该网址的引擎

            //param init
            engineNotExist = true;

            //body

            //是否已经建立了该类型的引擎
            foreach (Entity_EngineControl o in engineList)
            {
                //key = "网址名"
                if (o.WebName.ToLower() == webName.ToLower())
                {
                    // A match means the existing record is kept; its limits are not replaced by
                    // the new taskValue.
                    engineNotExist = false;
                }
            }

            //>>还未建立引擎
            if (engineNotExist)
            {
                //引擎对象
                Entity_EngineControl engine=new Entity_EngineControl();
                // taskValue is split on ';' into one segment per mode, then on ',' into mode, task
                // limit, detail limit, search threshold and wait time. Example: "1,5,10,100,3000"
                // sets index 1 of the four arrays to 5, 10, 100 and 3000.
                engine.WebName = webName ;  //网址赋值

                //按分割，截取每个参数值
                string[] sArray1 = taskValue.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);//分割非检索元素

                //赋值
                for (int i = 0; i < sArray1.Length; i++)
                {
                    //按照逗号截取值
                    string[] sArray2 = sArray1[i].Split(',');

                    //将值赋于引擎对象
                    engine.ListRecordNum[Convert.ToInt32(sArray2[0])] = Convert.ToInt32(sArray2[1]); //将值赋值于引擎性能-总数
                    // The first field is the array index for every field, so each segment needs at
                    // least five integers and a valid index, or Convert.ToInt32 or the indexing
                    // throws.
                    engine.DetalRecordNum[Convert.ToInt32(sArray2[0])] = Convert.ToInt32(sArray2[2]);//记录细览任务值的总数
                    engine.SearchRecordTotal[Convert.ToInt32(sArray2[0])] = Convert.ToInt32(sArray2[3]);//记录检索任务值的总数
                    engine.IntervalTime[Convert.ToInt32(sArray2[0])] = Convert.ToInt32(sArray2[4]); //引擎等待时间赋值
                }

                //添加引擎
                engineList.Add(engine);
                // The record is added only after every segment parses, so a failing taskValue
                // leaves engineList unchanged.
                addSearchEngine = true;
            }
            else
            {
                // The site already exists, so nothing is added and the caller's taskValue is
                // ignored.
                addSearchEngine = false;
            }
            return addSearchEngine ;
        }//返回参数：(bool)"提示信息 --》》网筛引擎的性考虑增加地址和模式(期望值：引擎是否建立成功)"


    }//class
}//namespace......................................
#endregion
