/*
 * Appends timestamped text lines to a single log file, with one Mutex created in the static
 * constructor making writers take turns. WriteLog falls back to err.log in the application base
 * directory when no path is set. It creates the file with a header line if it is missing. Once the
 * file grows past MaxLogSize it deletes the file and starts a fresh one. Setting StrLogPath
 * creates a missing file at once, and WriteLog swallows any exception raised inside its try block.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;
namespace Customerinfo.operateHelp
{   
    /// <summary>
    /// 此类实现通过文件记录异常日志
    /// </summary>
    public static class ClassFileLog
    {
        /// <summary>
        /// 全局静态变量保存日志文件路径
        /// 修改默认设置后调用WriteLog方法之前，必须在写入前设定此路径
        /// </summary>
        private static string _StrLogPath=null;

        /// <summary>
        /// 设置或获取日志文件完整路径（包括文件名）
        /// </summary>
        public static string StrLogPath
        {
            get { return _StrLogPath; }
            set
            {   
                _StrLogPath=value;
                // File.Exists is false for null, so a null path reaches CreatLogFile, which
                // returns early without touching the disk.
                if (!File.Exists(_StrLogPath))
                {
                  CreatLogFile();   
                  return;
                }
            }
        }

        

        /// <summary>
        /// 全局静态变量保存日志文件大小的边界值，如果日志文件超过此值，则先删除在写入
        /// </summary>
        private static long _LngMaxLogSize;

        /// <summary>
        /// 设置或获取日志文件超过此值，则先删除再写入日志，单位：字节
        /// 默认:33554432(即：32MB=32*1024*1024=33554432)
        /// </summary>
        public static long MaxLogSize
        {
            get { return _LngMaxLogSize; }
            set { _LngMaxLogSize = value; }
        }

        /// <summary>
        /// 创建日志文件
        /// </summary>
        /// <returns>成功则返回true失败则返回fasle</returns>
        private static bool CreatLogFile()
        {
            StreamWriter strwt = null;
            DateTime dt;   
            bool blresult=false;
            if (_StrLogPath == null)
            {
                return blresult;
            }   
            try
            {
                 // File.CreateText truncates any existing file, and exceptions here propagate to
                 // the caller because there is only a finally block.
                 strwt=File.CreateText(_StrLogPath);
                 StringBuilder strspr = new StringBuilder();
                 dt = DateTime.Now;
                 strspr.AppendFormat("{0} 创建日志时间{1}", dt.ToLongDateString(), dt.ToLongTimeString());
                 strwt.WriteLine(strspr.ToString());
                 strwt.WriteLine();
                  blresult=true;
            }
            finally
            {
               if(strwt!=null)
               {
                 strwt.Close(); 
                 strwt.Dispose(); 
               }
            }
            return blresult;
          
            
        }

        /// <summary>
        /// 全局静态变量，声明创建文件的互斥锁
        /// </summary>
        static System.Threading.Mutex ThreadWriteLog;


        static ClassFileLog()
        {

           _StrLogPath=null;
           // 33554432 bytes is 32 × 1024 × 1024, i.e. 32 MB.
           MaxLogSize=33554432;
           ThreadWriteLog = new Mutex();
        }

        /// <summary>
        /// 写异常日志访问点
        /// </summary>
        /// <param name="strLog">异常信息</param>
        public static void WriteLog(string strLog)
        {
            // A null message returns before taking the lock; an empty string is still written as a
            // timestamp-only line.
            if (strLog == null)
            {
                return;
            }
            StreamWriter objWriter = null;
            // The wait happens before try so that the finally block releases only a mutex this
            // call actually holds.
            ThreadWriteLog.WaitOne();
            try
            {   
                if (_StrLogPath == null || _StrLogPath.Length == 0)
                {
                     // The fallback is stored in the field, so later calls keep using it.
                     _StrLogPath = AppDomain.CurrentDomain.BaseDirectory + "err.log";
                }  
                CreatLogFileIfNoExists(); 
                FileInfo fileinfo_temp = new FileInfo(_StrLogPath);
                if (fileinfo_temp == null)
                    return;
                else
                    if (fileinfo_temp.Length > _LngMaxLogSize)
                    {
                        File.Delete(_StrLogPath);
                        if (!CreatLogFile())
                            return;
                    }             
                objWriter = File.AppendText(_StrLogPath);      
                if (objWriter == null)
                    return;
                // Each line holds the long date, then the "F" full date/time pattern (so the date
                // appears twice), then the message.
                objWriter.WriteLine(DateTime.Now.ToLongDateString() + " " +
                    DateTime.Now.ToString("F") + " " + strLog);  
            }
            catch
            {
            }
            finally
            {
                
                 if (objWriter != null)
                 {
                    objWriter.Close();
                    objWriter.Dispose();
                 }
                 // Releasing in finally keeps a failed or early-returning write from leaving the
                 // mutex held and blocking later callers.
                 ThreadWriteLog.ReleaseMutex();

            }
            return;
        }


        /// <summary>
        /// 日志文件不存在时创建日志文件
        /// </summary>
        private static void CreatLogFileIfNoExists()
        {
           // This creates the file only when it is missing, so existing entries survive, unlike a
           // direct CreatLogFile call, which truncates.
           if (!File.Exists(_StrLogPath))
           {
               CreatLogFile();
           }
        }



    }
}
