/*
 * Loads a version-specific XML configuration into one shared static XmlDocument and copies its
 * values into static fields and PublicData. LoadConfig must run first: it parses the text that
 * getConfigXml returns and calls setSysConfig. setSysConfig reads the navigation elements, then
 * builds the field-name lists and field objects from the children of configuration/filedList. The
 * other public getters re-read that same document on each call, keep the filedList children that
 * match one flag, and map them into filedData objects. Failures inside the getters are logged
 * through ClassFileLog and come back as a null or empty result rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace Customerinfo.operateHelp
{
    public partial class ConfigUtil
    {
        /// <summary>
        /// Shared by every method here and null until LoadConfig runs, so a getter called earlier
        /// fails inside its try and returns null or an empty string.
        /// </summary>
        static XmlDocument xmlDoc;
        public static string m_queryShow;//Gid
        public static string m_navigationUrl;//url
        public static string m_cloudDataUrl;
        public static string m_helpUrl;//help_url
        /// <summary>
        /// Read by setSysConfig from the 软件简称 element and mirrored into PublicData.SoftCode.
        /// </summary>
        public static string m_versionName;//软件名称
        /// <summary>
        /// Read by setSysConfig from the 软件名称 element and mirrored into PublicData.ElreNix.
        /// </summary>
        public static string m_versionValue;//软件简称
        /// <summary>
        /// Reset from the dataName element by setSysConfig, and SetDataBaseName may then append a
        /// suffix, so its value depends on the order of those calls.
        /// </summary>
        public static string m_dataBaseName;//data.Cor数据表名
        public static string m_ProdName;//prod_name
        public static string m_defaultXml;//Default_XML

        /// <summary>
        /// Filled by setSysConfig from getDefaultFileds with the trimmed name of every filedList
        /// child; null if that read failed.
        /// </summary>
        public static List<string> m_AllFiledName;//全部字段
        /// <summary>
        /// Filled by setSysConfig from getDefaultClientFileds, so it holds only names whose
        /// sysField text is exactly 0; null if that read failed.
        /// </summary>
        public static List<string> m_XmlFiledName;//全部字段结合xml中配置字段
        public static string m_deltailName;//Default_Client
        /// <summary>
        /// Built by setSysConfig as Gid: followed by the comma-joined names, for example Gid:a,b,c,
        /// or just Gid: when getQueryStr fails.
        /// </summary>
        public static string m_queryStr;
        /// <summary>
        /// Assigned by setSysConfig from getAllFileds; it is null if any node failed to map.
        /// </summary>
        public static List<filedData> m_AllFiledData;//记录当前表的所有对象 每次点击标签页更新

        public static void LoadConfig(string versionName)
        {
            try
            {
                // A new document replaces the old one before parsing, so if LoadXml throws, the
                // shared document is left empty and later reads fail instead of returning the
                // previous configuration.
                xmlDoc = new XmlDocument();
                string s1 = getConfigXml(versionName);
                xmlDoc.LoadXml(s1);
                // If setSysConfig fails partway, fields assigned before the failing element keep
                // their new values and the rest keep their old ones.
                setSysConfig();
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so LoadConfig returns normally even when
                // nothing was set; check the fields for null afterwards.
                ClassFileLog.WriteLog(ex.Message + ",请检查版本软件名称及配置文件格式！");
            }
        }

        public static void SetDataBaseName()
        {
            try
            {
                // True when DataBaseType is null, empty, or equals yongjinshu in any letter case,
                // because the value is lowered before the compare.
                bool status = (string.IsNullOrEmpty(PublicData.DataBaseType) || PublicData.DataBaseType.ToLower() == "yongjinshu");
                // Each call appends again, so run it once per load and after setSysConfig, which
                // resets the name: dataName cust becomes cust_y, and a second call gives cust_y_y.
                if (status)
                    m_dataBaseName += "_y";
            }
            catch
            { }
        }

        //获取配置文件中的全部字段
        private static List<string> getDefaultFileds()
        {
            try
            {
                List<string> filedsList = new List<string>();

                // Every child of filedList must carry a name attribute; a node without one, such
                // as an XML comment node, throws, and the whole list is discarded as null.
                XmlNodeList nodeList = xmlDoc["configuration"]["filedList"].ChildNodes;
                foreach (XmlNode node in nodeList)
                {
                    filedsList.Add(node.Attributes["name"].Value.Trim());
                }
                return filedsList;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + ",客户端表字段所在节点为默认则格式不正确！");
                return null;
            }
        }

        //获取配置文件中的非系统字段
        private static List<string> getDefaultClientFileds()
        {
            try
            {
                List<string> filedsList = new List<string>();

                XmlNodeList nodeList = xmlDoc["configuration"]["filedList"].ChildNodes;
                foreach (XmlNode node in nodeList)
                {
                    // The indexer returns the first sysField child or null, so a node missing that
                    // element throws here and the method returns null.
                    string val = node["sysField"].InnerText.Trim();
                    // This is an exact match on the trimmed text: only 0 selects the field, while
                    // 1, 00 or empty text leave it out.
                    if (val == "0")
                    {
                        filedsList.Add(node.Attributes["name"].Value.Trim());
                    }
                }
                return filedsList;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + ",客户端表字段所在节点不是XX_default则格式不正确！");
                return null;
            }
        }

        //配置所有字段对象
        public static List<filedData> getAllFileds()
        {
            try
            {
                List<filedData> filedDataList = new List<filedData>();
                XmlNodeList nodeList = xmlDoc["configuration"]["filedList"].ChildNodes;

                // The output keeps document order; unlike getExportFileds, nothing is sorted.
                foreach (XmlNode node in nodeList)
                {

                    filedData fdata = new filedData();
                    // Convert.ToInt32 throws on empty or non-numeric text such as gradeorder="",
                    // so one malformed node makes the method log and return null rather than a
                    // partial list.
                    fdata.GradeOrder = Convert.ToInt32(node.Attributes["gradeorder"].Value.Trim());
                    fdata.ExportOrder = Convert.ToInt32(node.Attributes["exportorder"].Value.Trim());
                    fdata.Name = node.Attributes["name"].Value.Trim();
                    fdata.Alias = node.Attributes["alias"].Value.Trim();
                    // Flag values are kept as trimmed strings and are not parsed; the filtering
                    // getters compare them with 0 or 1.
                    fdata.DgvShow = node["dgvshow"].InnerText.Trim();
                    fdata.Width = Convert.ToInt32(node["width"].InnerText.Trim());
                    fdata.ShowExport = node["isexportshow"].InnerText.Trim();
                    fdata.ShowRepeat = node["israpidshow"].InnerText.Trim();
                    fdata.ShowQuery = node["isqueryshow"].InnerText.Trim();
                    fdata.ShowDetailed = node["isdetailedshow"].InnerText.Trim();
                    fdata.AddClient = node["isclientFld"].InnerText.Trim();
                    fdata.SysField = node["sysField"].InnerText.Trim();
                    filedDataList.Add(fdata);
                }
                return filedDataList;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + ",填写有误,字段对象配置失败！");
                return null;
            }
        }

        //按照id配置字段
        public static List<filedData> getFiledById(string name)
        {
            try
            {
                List<filedData> filedDataList = new List<filedData>();
                // name goes into the XPath as an element name, so it selects every filedList child
                // with that tag rather than matching the name attribute. No match yields an empty
                // list, and a null or empty name leaves a trailing slash, which is invalid XPath
                // and ends in the catch returning null.
                XmlNodeList nodeList = xmlDoc.SelectNodes("configuration/filedList/" + name + "");
                foreach (XmlNode node in nodeList)
                {
                    filedData fdata = new filedData();
                    fdata.GradeOrder = Convert.ToInt32(node.Attributes["gradeorder"].Value.Trim());
                    fdata.ExportOrder = Convert.ToInt32(node.Attributes["exportorder"].Value.Trim());
                    fdata.Name = node.Attributes["name"].Value.Trim();
                    fdata.Alias = node.Attributes["alias"].Value.Trim();
                    // SelectSingleNode returns null when the child is absent, so a missing element
                    // throws here just as the indexer form does in the other getters.
                    fdata.DgvShow = node.SelectSingleNode("dgvshow").InnerText.Trim();
                    fdata.Width = Convert.ToInt32(node.SelectSingleNode("width").InnerText.Trim());
                    fdata.ShowExport = node.SelectSingleNode("isexportshow").InnerText.Trim();
                    fdata.ShowRepeat = node.SelectSingleNode("israpidshow").InnerText.Trim();
                    fdata.ShowQuery = node.SelectSingleNode("isqueryshow").InnerText.Trim();
                    fdata.ShowDetailed = node.SelectSingleNode("isdetailedshow").InnerText.Trim();
                    fdata.AddClient = node.SelectSingleNode("isclientFld").InnerText.Trim();
                    fdata.SysField = node.SelectSingleNode("sysField").InnerText.Trim();
                    filedDataList.Add(fdata);
                }
                return filedDataList;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + ",填写有误,字段对象配置失败！");
                return null;
            }

        }

        //可导出的字段配置对象
        public static List<filedData> getExportFileds()
        {
            try
            {
                List<filedData> filedDataList = new List<filedData>();
                XmlNodeList nodeList = xmlDoc["configuration"]["filedList"].ChildNodes;

                foreach (XmlNode node in nodeList)
                {
                    string val = node["isexportshow"].InnerText.Trim();
                    // Only the exact trimmed text 1 marks a field as exportable.
                    if (val == "1")
                    {
                        filedData fdata = new filedData();
                        fdata.GradeOrder = Convert.ToInt32(node.Attributes["gradeorder"].Value.Trim());
                        fdata.ExportOrder = Convert.ToInt32(node.Attributes["exportorder"].Value.Trim());
                        fdata.Name = node.Attributes["name"].Value.Trim();
                        fdata.Alias = node.Attributes["alias"].Value.Trim();
                        fdata.DgvShow = node["dgvshow"].InnerText.Trim();
                        fdata.Width = Convert.ToInt32(node["width"].InnerText.Trim());
                        fdata.ShowExport = val;
                        fdata.ShowRepeat = node["israpidshow"].InnerText.Trim();
                        fdata.ShowQuery = node["isqueryshow"].InnerText.Trim();
                        fdata.ShowDetailed = node["isdetailedshow"].InnerText.Trim();
                        fdata.AddClient = node["isclientFld"].InnerText.Trim();
                        fdata.SysField = node["sysField"].InnerText.Trim();
                        filedDataList.Add(fdata);
                    }
                }

                List<filedData> resultList = new List<filedData>();
                // OrderBy is stable, so nodes A, B and C with export orders 3, 1 and 1 come out as
                // B, C, A, with ties kept in document order.
                resultList.AddRange(filedDataList.OrderBy(f => f.ExportOrder));

                return resultList;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + ",填写有误,字段对象配置失败！");
                return null;
            }
        }

        //快速查字段配置对象
        public static List<filedData> getRepeatFileds()
        {
            try
            {
                List<filedData> filedDataList = new List<filedData>();
                XmlNodeList nodeList = xmlDoc["configuration"]["filedList"].ChildNodes;

                foreach (XmlNode node in nodeList)
                {
                    string val = node["israpidshow"].InnerText.Trim();
                    // Selects fields whose israpidshow text is exactly 1 and keeps them in
                    // document order without sorting.
                    if (val == "1")
                    {
                        filedData fdata = new filedData();
                        fdata.GradeOrder = Convert.ToInt32(node.Attributes["gradeorder"].Value.Trim());
                        fdata.ExportOrder = Convert.ToInt32(node.Attributes["exportorder"].Value.Trim());
                        fdata.Name = node.Attributes["name"].Value.Trim();
                        fdata.Alias = node.Attributes["alias"].Value.Trim();
                        fdata.DgvShow = node["dgvshow"].InnerText.Trim();
                        fdata.Width = Convert.ToInt32(node["width"].InnerText.Trim());
                        fdata.ShowExport = node["isexportshow"].InnerText.Trim();
                        fdata.ShowRepeat = val;
                        fdata.ShowQuery = node["isqueryshow"].InnerText.Trim();
                        fdata.ShowDetailed = node["isdetailedshow"].InnerText.Trim();
                        fdata.AddClient = node["isclientFld"].InnerText.Trim();
                        fdata.SysField = node["sysField"].InnerText.Trim();
                        filedDataList.Add(fdata);
                    }
                }
                return filedDataList;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + ",填写有误,字段对象配置失败！");
                return null;
            }
        }

        //设置系统配置参数
        public static void setSysConfig()
        {
            try
            {
                //软件代码
                m_versionName = xmlDoc["configuration"]["navigation"]["软件简称"].InnerText.Trim();
                // Mirrored into PublicData, so code that reads PublicData sees this configuration
                // only after setSysConfig has run.
                PublicData.SoftCode = m_versionName;

                //数据表
                m_dataBaseName = xmlDoc["configuration"]["navigation"]["dataName"].InnerText.Trim();
                //显示软件
                m_versionValue = xmlDoc["configuration"]["navigation"]["软件名称"].InnerText.Trim();
                PublicData.ElreNix = m_versionValue;
                //显示字段
                m_queryShow = xmlDoc["configuration"]["navigation"]["Gid"].InnerText.Trim();

                // getQueryStr reads the document directly, so building this before the field lists
                // below does not depend on them.
                m_queryStr = "Gid:" + getQueryStr();

                #region 系统信息
                // Each navigation element must exist: for a missing one the indexer returns null
                // and InnerText throws, so every field after it keeps its previous value.
                m_navigationUrl = xmlDoc["configuration"]["navigation"]["url"].InnerText.Trim();
                PublicData.Elrenix_ServerXMLURL = m_navigationUrl;
                //云端地址
                m_cloudDataUrl = xmlDoc["configuration"]["navigation"]["数据云端地址"].InnerText.Trim();
                PublicData.Elrenix_ServerURL = m_cloudDataUrl;
                //帮助文档
                m_helpUrl = xmlDoc["configuration"]["navigation"]["帮助文档"].InnerText.Trim();
                PublicData.Elrenix_HelpUrl = m_helpUrl;
                //显示软件名称
                m_ProdName = xmlDoc["configuration"]["navigation"]["软件全称"].InnerText.Trim();
                //定制表
                m_defaultXml = xmlDoc["configuration"]["navigation"]["整体配置"].InnerText.Trim();

                //客户端表
                m_deltailName = xmlDoc["configuration"]["navigation"]["客户端配置"].InnerText.Trim();
                #endregion

                //获取系统配置文件所有字段
                m_AllFiledName = getDefaultFileds();

                //获取系统配置子整理后的字段
                m_XmlFiledName = getDefaultClientFileds();

                //获取当前所有字段对象
                m_AllFiledData = getAllFileds();
            }
            catch (Exception ex)
            {
                // The error is rethrown as a plain Exception carrying only the original message,
                // and LoadConfig catches and logs it.
                throw new Exception(ex.Message);
            }
        }

        //全部字段名以逗号拼接
        public static string getQueryStr()
        {
            try
            {
                XmlNodeList nodeList = xmlDoc["configuration"]["filedList"].ChildNodes;
                string str = "";
                StringBuilder strBuilder = new StringBuilder();
                foreach (XmlNode node in nodeList)
                {
                    // Names are appended as written, without the Trim used elsewhere, and each is
                    // followed by a comma.
                    strBuilder.Append(node.Attributes["name"].Value + ",");
                }
                // Removes the trailing comma, so a,b,c, becomes a,b,c. With no child nodes the
                // builder is empty and Substring gets a length of -1 and throws, so the catch
                // returns an empty string.
                str = strBuilder.ToString().Substring(0, strBuilder.ToString().Length - 1);
                return str;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + ",填写有误,字段对象配置失败！");
                return "";
            }
        }

        //配置客户端模式字段对象
        public static List<filedData> getAddClientFileds()
        {
            try
            {
                List<filedData> filedDataList = new List<filedData>();
                XmlNodeList nodeList = xmlDoc["configuration"]["filedList"].ChildNodes;

                foreach (XmlNode node in nodeList)
                {

                    string val = node["isclientFld"].InnerText.Trim();
                    // Any text other than exactly 0 selects the field, so 1, 2 and even empty text
                    // all count as client fields.
                    if (val != "0")
                    {
                        filedData fdata = new filedData();
                        fdata.GradeOrder = Convert.ToInt32(node.Attributes["gradeorder"].Value.Trim());
                        fdata.ExportOrder = Convert.ToInt32(node.Attributes["exportorder"].Value.Trim());
                        fdata.Name = node.Attributes["name"].Value.Trim();
                        fdata.Alias = node.Attributes["alias"].Value.Trim();
                        fdata.DgvShow = node["dgvshow"].InnerText.Trim();
                        fdata.Width = Convert.ToInt32(node["width"].InnerText.Trim());
                        fdata.ShowExport = node["isexportshow"].InnerText.Trim();
                        fdata.ShowRepeat = node["israpidshow"].InnerText.Trim();
                        fdata.ShowQuery = node["isqueryshow"].InnerText.Trim();
                        fdata.ShowDetailed = node["isdetailedshow"].InnerText.Trim();
                        fdata.AddClient = val;
                        fdata.SysField = node["sysField"].InnerText.Trim();
                        filedDataList.Add(fdata);
                    }
                }
                return filedDataList;
            }
            catch (Exception ex)
            {
                ClassFileLog.WriteLog(ex.Message + ",填写有误,字段对象配置失败！");
                return null;
            }
        }
    }
}
