/*
 * Holds one record of a user's action in nine mutable properties. Each property passes straight
 * through to its backing field, with no checks or conversion. Callers can fill and read the fields
 * in any order, because the class keeps no shared state and calls no other code.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Web;

namespace BasicInfo
{
    public class BehaviorData
    {
        private string _UserName;  /// 用户名

        private string _IPAddress;  /// IP地址
        /// <summary>
        /// Because DateTime is a value type, StartTime defaults to DateTime.MinValue until it is
        /// set, while the string fields default to null.
        /// </summary>
        private DateTime _StartTime;  /// 开始时间
        private string _OS;  /// 操作系统版本 

        private string _IE;  /// IE 版本号
        private string _ProductCode; /// 功能所在系统代码
        private string _FunctionCode; /// 功能代码
        /// <summary>
        /// This is a single string, so the caller decides how several parameters are combined or
        /// separated in it.
        /// </summary>
        private string _OperateParams; /// 功能参数
        private DateTime _TimeStamp; /// 时间戳

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        public string IPAddress
        {
            get { return _IPAddress; }
            set { _IPAddress = value; }
        }
        public DateTime StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        public string OS
        {
            get { return _OS; }
            set { _OS = value; }
        }

        public string IE
        {
            get { return _IE; }
            set { _IE = value; }
        }
        public string ProductCode
        {
            get { return _ProductCode; }
            set { _ProductCode = value; }
        }
        public string FunctionCode
        {
            get { return _FunctionCode; }
            set { _FunctionCode = value; }
        }
        public string OperateParams
        {
            get { return _OperateParams; }
            set { _OperateParams = value; }
        }
        public DateTime TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; }
        }
    }
}
