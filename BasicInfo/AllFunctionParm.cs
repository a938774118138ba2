/*
 * Holds three mutable settings: the parameter lists for each function, the usage flag for each
 * module, and one system-wide parameter. Each property only stores and returns its backing field,
 * with no checks.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Web;

namespace BasicInfo
{
    /// <summary>
    /// No constructor fills the dictionaries, so DicParm and DicIsUse stay null until a caller
    /// assigns them.
    /// </summary>
    public class AllFunctionParm
    {
        Dictionary<string, List<string>> _DicParm;               /// 传入的各个功能的参数.第1个参数为功能编码,第2个参数为各个参数

        Dictionary<string, int> _DicIsUse;                     /// 该模块是否使用.

        String _SystemParm;                                  /// 生成序列号或者为加密使用用户信息的时候使用的系统参数

        public Dictionary<string, List<string>> DicParm
        {
            set
            {
                _DicParm = value;
            }

            get
            {
                return _DicParm;
            }
        }

        /// <summary>
        /// The getter returns the same dictionary instance, so a caller that adds or removes
        /// entries changes the data this object holds.
        /// </summary>
        public Dictionary<string, int> DicIsUse
        {
            set
            {
                _DicIsUse = value;
            }
            get
            {
                return _DicIsUse;
            }
        }
        public String SystemParm
        {
            set
            {
                _SystemParm = value;
            }
            get
            {
                return _SystemParm;
            }
        }
    }

}
