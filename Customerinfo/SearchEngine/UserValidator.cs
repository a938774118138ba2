/*
 * Sends account requests to the login server at PublicData.Elrenix_ServerLoginURL and turns its
 * XML replies into Entity_Validator or Entity_Agent objects, and also reads and writes a local
 * agent-information file. Each request method hashes any password through RegCheck, builds a GET
 * query whose values are escaped by UrlValue, and treats an empty reply as a failed connection.
 * Replies must have a LoginInfo root; any missing child element or non-numeric flag raises an
 * exception that is rethrown as a plain Exception. UserCheck alone decodes an encrypted LoginInfo
 * payload and stores UserType and souCode in the shared static PublicData, which other code may
 * read after a login. AgentInfo.xml in the startup folder holds the same eighteen agent fields
 * that GetAgentInfo reads, encoded with this class's own key and IV.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using Customerinfo.operateHelp;
using Newtonsoft.Json;
using System.Management;


namespace Customerinfo.SearchEngine
{
    /// <summary>
    /// Summary description for UserValidator.
    /// </summary>
    public class UserValidator
    {
        /// <summary>
        /// Key and IV passed to RegCheck.Decode and RegCheck.Encode only for AgentInfo.xml; the
        /// server payload in UserCheck uses PublicData.souKev and PublicData.souIV instead, so the
        /// two cannot be swapped.
        /// </summary>
        private const string AgentInfoKey = "AGENT_INFO_KEY_PLACEHOLDER";
        private const string AgentInfoIV = "AGENT_INFO_IV_PLACEHOLDER";

        /// <summary>
        /// Percent-escapes one query value and maps null to an empty string, so a null argument
        /// yields an empty parameter such as "UserName=" instead of an exception; for example "a
        /// b&amp;c" becomes "a%20b%26c", which keeps a stray ampersand from starting a new
        /// parameter.
        /// </summary>
        private static string UrlValue(string value){
            return Uri.EscapeDataString(value ?? "");
        }

        /// <summary>
        /// Logs in by sending the type, product code, user, machine code, hashed password and agent
        /// code, then decodes the encrypted reply, fills an Entity_Validator and updates
        /// PublicData.UserType and PublicData.souCode as a side effect.
        /// </summary>
        public Entity_Validator UserCheck(string ValidatorType, string SoftCode, string UserName, string Password, string MacCode,
            string OldPassWord, string NewPassWord, string AgentCode){
            // Declared outside the try block so the catch can log whatever the reply held at the
            // moment of failure, either the raw reply or the decoded and wrapped text.
            string csSource = "";
            try{
                WebHtmlOperator webHtml = new WebHtmlOperator();
                Entity_Validator ent_Validator = new Entity_Validator();
                RegCheck regCheck = new RegCheck();
                // The query carries the value RegCheck.UserMd5 returns, not the text the caller
                // passed; the server must expect that same transformation.
                Password = regCheck.UserMd5(Password);
               
                string UrlPath = Customerinfo.operateHelp.PublicData.Elrenix_ServerLoginURL
                     + "?ValidatorType=" + UrlValue(ValidatorType) + "&SoftCode=" + UrlValue(SoftCode) +
                     "&UserName=" + UrlValue(UserName) + "&MacCode=" + UrlValue(MacCode) + "&Password=" + UrlValue(Password) + "&AgentCode=" + UrlValue(AgentCode);
              
                // An empty string from this call is the only signal of a failed request that these
                // methods check for.
                csSource = webHtml.GetRemoteHtmlCode("", UrlPath, "", 0, "", "");

                // Returns a result with IsSuccess 0 and IsTip 1 and a "failed to connect to
                // server" message instead of throwing, so the caller can show the tip; UserType is
                // also set to "0" here.
                if (csSource == ""){
                    ent_Validator.UserType = "0";
                    ent_Validator.IsSuccess = 0;
                    ent_Validator.TipMessage = "连接服务器失败";
                    ent_Validator.IsTip = 1;
                    return ent_Validator;
                }
               
                // The pattern matches each '&' not followed by "amp;", so in "a&b&amp;c" only the
                // first ampersand matches; this runs before LoadXml, which rejects an unescaped
                // '&'.
                csSource = webHtml.ReplacePattern(csSource, @"&(?!amp;)");
               
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver the parser does not fetch external DTDs or entities referenced
                // by the reply.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(csSource);
                // The reply's LoginInfo text is an encoded block; decoding it with the shared
                // PublicData key and IV yields a run of child elements without a root.
                csSource = regCheck.Decode(xmlDoc["LoginInfo"].InnerText, PublicData.souKev, PublicData.souIV);
                // Wrapping the decoded elements in a new LoginInfo root lets the same XmlDocument
                // be reloaded and read with the same indexer paths as the other replies; Load
                // replaces the earlier content.
                csSource = "<?xml version=\"1.0\" encoding=\"gb2312\" ?><LoginInfo>" + csSource + "</LoginInfo>";
                StringReader xmlSR = new StringReader(csSource);
                xmlDoc.Load(xmlSR);
               
                // Convert.ToInt32 throws a FormatException for text such as "" or "yes", which
                // ends in the catch below.
                ent_Validator.IsSuccess = Convert.ToInt32(xmlDoc["LoginInfo"]["IsSuccess"].InnerText);
                ent_Validator.UserType = xmlDoc["LoginInfo"]["UserType"].InnerText;
               
                // Stores UserType concatenated with souCode in encoded form, e.g. "2" and "abc"
                // are encoded together as "2abc"; this reads souCode straight from the reply
                // because PublicData.souCode is only assigned further down.
                PublicData.UserType = regCheck.Encode(ent_Validator.UserType + xmlDoc["LoginInfo"]["souCode"].InnerText, PublicData.souKev, PublicData.souIV);
              
                ent_Validator.AgentCode = xmlDoc["LoginInfo"]["AgentCode"].InnerText;
                ent_Validator.IsTip = Convert.ToInt32(xmlDoc["LoginInfo"]["IsTip"].InnerText);
                ent_Validator.TipMessage = xmlDoc["LoginInfo"]["TipMessage"].InnerText;
                ent_Validator.EndDate = xmlDoc["LoginInfo"]["EndDate"].InnerText;
               
                // Overwrites the shared souCode, so a later login replaces the value left by the
                // previous one.
                PublicData.souCode = xmlDoc["LoginInfo"]["souCode"].InnerText;
                ent_Validator.AgentInfoVer = xmlDoc["LoginInfo"]["AgentInfoVer"].InnerText;

                return ent_Validator;
            }
            catch (Exception ex){
                // Only the message survives into the rethrown Exception; the original exception
                // type is not passed to the caller, but the raw reply is written to the log for
                // diagnosis.
                string strMessage = ex.Message;
                ClassFileLog.WriteLog(strMessage + "---" + csSource);
                throw (new Exception(strMessage));
            }
        }        
        /// <summary>
        /// Registers a user by sending the profile fields as query parameters; unlike UserCheck the
        /// reply is read as plain XML with no decoding step and nothing is written to PublicData.
        /// </summary>
        public Entity_Validator RegUser(string ValidatorType, string SoftCode, string UserName, string AliasName, string Password,
            string Telephone, string Phone, string Fax, string Province, string City, string Address, string Email, string QQ,
            string MSN, string MacCode, string AgentCode){
            // Created before the try so the empty-reply branch and the normal path return the same
            // object.
            Entity_Validator ent_Validator = new Entity_Validator();
            try{                
                WebHtmlOperator webHtml = new WebHtmlOperator();
                RegCheck regCheck = new RegCheck();
                // The password is transformed the same way as at login so the server stores a
                // value that UserCheck will later match.
                Password = regCheck.UserMd5(Password);
               
                string UrlPath = Customerinfo.operateHelp.PublicData.Elrenix_ServerLoginURL
                    + "?ValidatorType=" + UrlValue(ValidatorType) + "&SoftCode=" + UrlValue(SoftCode) +
                     "&UserName=" + UrlValue(UserName) + "&AliasName=" + UrlValue(AliasName) + "&Password=" + UrlValue(Password) + "&Telephone=" + UrlValue(Telephone) + "&Phone=" + UrlValue(Phone)
                    + "&Fax=" + UrlValue(Fax) + "&Province=" + UrlValue(Province) + "&City=" + UrlValue(City) + "&Address=" + UrlValue(Address) + "&Email=" + UrlValue(Email) + "&QQ=" + UrlValue(QQ) + "&MacCode=" + UrlValue(MacCode) + "&AgentCode=" + UrlValue(AgentCode);
              
                // Unlike UserCheck, this reply is not written to the log if parsing fails.
                string strResult = webHtml.GetRemoteHtmlCode("", UrlPath, "", 0, "", "");

                if (strResult == ""){
                    ent_Validator.IsSuccess = 0;
                    ent_Validator.TipMessage = "连接服务器失败";
                    ent_Validator.IsTip = 1;
                    return ent_Validator;
                }
               
                strResult = webHtml.ReplacePattern(strResult, @"&(?!amp;)");
              
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                // The reply must already contain the IsSuccess, UserType, AgentCode, IsTip,
                // TipMessage and EndDate elements under LoginInfo; an absent one makes the indexer
                // return null and InnerText throw.
                xmlDoc.LoadXml(strResult);
                // IsSuccess and IsTip are the two numeric fields; the rest are copied as text
                // without checks.
                ent_Validator.IsSuccess = Convert.ToInt32(xmlDoc["LoginInfo"]["IsSuccess"].InnerText);
                ent_Validator.UserType = xmlDoc["LoginInfo"]["UserType"].InnerText;
                ent_Validator.AgentCode = xmlDoc["LoginInfo"]["AgentCode"].InnerText;
                ent_Validator.IsTip = Convert.ToInt32(xmlDoc["LoginInfo"]["IsTip"].InnerText);
                //得到提示信息
                ent_Validator.TipMessage = xmlDoc["LoginInfo"]["TipMessage"].InnerText;
                ent_Validator.EndDate = xmlDoc["LoginInfo"]["EndDate"].InnerText;
            }
            catch (Exception ex){				
                // Rewraps any failure, including XML and format errors, as a plain Exception with
                // the same message.
                throw (new Exception(ex.Message));
            }           
            return ent_Validator;
        }        
        /// <summary>
        /// Asks the server for the machine code tied to an account; only type, product code, user
        /// and hashed password are sent, with no MacCode parameter.
        /// </summary>
        public Entity_Validator GetComputerCode(string ValidatorType, string SoftCode, string UserName, string Password){            
            Entity_Validator ent_Validator = new Entity_Validator();
            try{
                WebHtmlOperator webHtml = new WebHtmlOperator();
                RegCheck regCheck = new RegCheck();
                Password = regCheck.UserMd5(Password);
              
                // The ValidatorType value is what distinguishes this request from the others,
                // since all of them use the same URL.
                string UrlPath = Customerinfo.operateHelp.PublicData.Elrenix_ServerLoginURL
                    + "?ValidatorType=" + UrlValue(ValidatorType) + "&SoftCode=" + UrlValue(SoftCode) +
                     "&UserName=" + UrlValue(UserName) + "&Password=" + UrlValue(Password);
             
                string csSource = webHtml.GetRemoteHtmlCode("", UrlPath, "", 0, "", "");

                if (csSource == ""){
                    ent_Validator.IsSuccess = 0;
                    ent_Validator.TipMessage = "连接服务器失败";
                    ent_Validator.IsTip = 1;
                    return ent_Validator;
                }
             
                csSource = webHtml.ReplacePattern(csSource, @"&(?!amp;)");
               
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(csSource);
              
                // The reply is read with the same six-field layout as RegUser; the method itself
                // does not read any field beyond those six.
                ent_Validator.IsSuccess = Convert.ToInt32(xmlDoc["LoginInfo"]["IsSuccess"].InnerText);
                ent_Validator.UserType = xmlDoc["LoginInfo"]["UserType"].InnerText;
                ent_Validator.AgentCode = xmlDoc["LoginInfo"]["AgentCode"].InnerText;
                ent_Validator.IsTip = Convert.ToInt32(xmlDoc["LoginInfo"]["IsTip"].InnerText);
                ent_Validator.TipMessage = xmlDoc["LoginInfo"]["TipMessage"].InnerText;
                ent_Validator.EndDate = xmlDoc["LoginInfo"]["EndDate"].InnerText;
            }
            catch (Exception ex){
              
                throw (new Exception(ex.Message));
            }
            return ent_Validator;
        }        
        /// <summary>
        /// Sends a new MacCode together with the account credentials so the server can rebind the
        /// account to this machine; the reply is parsed like RegUser's.
        /// </summary>
        public Entity_Validator ChangeComputerCode(string ValidatorType, string SoftCode, string UserName, string Password, string MacCode){
            Entity_Validator ent_Validator = new Entity_Validator();
            try{
                WebHtmlOperator webHtml = new WebHtmlOperator();
                RegCheck regCheck = new RegCheck();
                // The password must pass through UserMd5 here as in UserCheck, or the server would
                // compare against a different value.
                Password = regCheck.UserMd5(Password);
               
                string UrlPath = Customerinfo.operateHelp.PublicData.Elrenix_ServerLoginURL
                     + "?ValidatorType=" + UrlValue(ValidatorType) + "&SoftCode=" + UrlValue(SoftCode) +
                     "&UserName=" + UrlValue(UserName) + "&Password=" + UrlValue(Password) + "&MacCode=" + UrlValue(MacCode);
               
                string csSource = webHtml.GetRemoteHtmlCode("", UrlPath, "", 0, "", "");

                if (csSource == ""){
                    ent_Validator.IsSuccess = 0;
                    ent_Validator.TipMessage = "连接服务器失败";
                    ent_Validator.IsTip = 1;
                    return ent_Validator;
                }
               
                csSource = webHtml.ReplacePattern(csSource, @"&(?!amp;)");
               
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(csSource);
              
                ent_Validator.IsSuccess = Convert.ToInt32(xmlDoc["LoginInfo"]["IsSuccess"].InnerText);
                ent_Validator.UserType = xmlDoc["LoginInfo"]["UserType"].InnerText;
                ent_Validator.AgentCode = xmlDoc["LoginInfo"]["AgentCode"].InnerText;
                ent_Validator.IsTip = Convert.ToInt32(xmlDoc["LoginInfo"]["IsTip"].InnerText);
                ent_Validator.TipMessage = xmlDoc["LoginInfo"]["TipMessage"].InnerText;
                ent_Validator.EndDate = xmlDoc["LoginInfo"]["EndDate"].InnerText;
                
            }
            catch (Exception ex){
               
                throw (new Exception(ex.Message));
            }
            return ent_Validator;
        }       
        /// <summary>
        /// Changes the password by sending both old and new values; both are transformed by UserMd5
        /// first, so the server sees two hashed values and never the plain text.
        /// </summary>
        public Entity_Validator ChangePassword(string ValidatorType, string SoftCode, string UserName, string OldPassWord, string NewPassWord){
            Entity_Validator ent_Validator = new Entity_Validator();
            try{
                WebHtmlOperator webHtml = new WebHtmlOperator();
                RegCheck regCheck = new RegCheck();
                // OldPassWord must be transformed the same way as at login for the server to
                // recognise it.
                OldPassWord = regCheck.UserMd5(OldPassWord);
                NewPassWord = regCheck.UserMd5(NewPassWord);
               
                string UrlPath = Customerinfo.operateHelp.PublicData.Elrenix_ServerLoginURL
                     + "?ValidatorType=" + UrlValue(ValidatorType) + "&SoftCode=" + UrlValue(SoftCode) +
                     "&UserName=" + UrlValue(UserName) + "&OldPassWord=" + UrlValue(OldPassWord) + "&NewPassWord=" + UrlValue(NewPassWord);
               
                string csSource = webHtml.GetRemoteHtmlCode("", UrlPath, "", 0, "", "");

                if (csSource == ""){
                    ent_Validator.IsSuccess = 0;
                    ent_Validator.TipMessage = "连接服务器失败";
                    ent_Validator.IsTip = 1;
                    return ent_Validator;
                }
               
                csSource = webHtml.ReplacePattern(csSource, @"&(?!amp;)");
               
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(csSource);
               
                ent_Validator.IsSuccess = Convert.ToInt32(xmlDoc["LoginInfo"]["IsSuccess"].InnerText);
                ent_Validator.UserType = xmlDoc["LoginInfo"]["UserType"].InnerText;
                ent_Validator.AgentCode = xmlDoc["LoginInfo"]["AgentCode"].InnerText;
                ent_Validator.IsTip = Convert.ToInt32(xmlDoc["LoginInfo"]["IsTip"].InnerText);
                ent_Validator.TipMessage = xmlDoc["LoginInfo"]["TipMessage"].InnerText;
                ent_Validator.EndDate = xmlDoc["LoginInfo"]["EndDate"].InnerText;
                
            }
            catch (Exception ex){
              
                throw (new Exception(ex.Message));
            }
            return ent_Validator;
        }        
        /// <summary>
        /// Fetches agent details for AgentCode and maps the eighteen LoginInfo elements of the
        /// plain reply onto an Entity_Agent; this is the same field set SetAgentInfoXML writes to
        /// disk.
        /// </summary>
        public Entity_Agent GetAgentInfo(string ValidatorType, string SoftCode, string UserName, string Password, string AgentCode){
            Entity_Agent AgentInfo = new Entity_Agent();
            try{
                WebHtmlOperator webHtml = new WebHtmlOperator();
                RegCheck regCheck = new RegCheck();
                Password = regCheck.UserMd5(Password);
                
                string UrlPath = Customerinfo.operateHelp.PublicData.Elrenix_ServerLoginURL
                     + "?ValidatorType=" + UrlValue(ValidatorType) + "&SoftCode=" + UrlValue(SoftCode) +
                     "&UserName=" + UrlValue(UserName) + "&Password=" + UrlValue(Password) + "&AgentCode=" + UrlValue(AgentCode);
              
                string csSource = webHtml.GetRemoteHtmlCode("", UrlPath, "", 0, "", "");

                // Unlike the validator methods, a failed connection returns null here, so callers
                // must check for null before using the result.
                if (csSource == ""){
                    AgentInfo = null;
                    return AgentInfo;
                }
              
                csSource = webHtml.ReplacePattern(csSource, @"&(?!amp;)");
             
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(csSource);
               
                // Element names are case-sensitive and must match the server exactly, for example
                // "Tele", "email" and "beginDate".
                AgentInfo.Name = xmlDoc["LoginInfo"]["Name"].InnerText;
               
                AgentInfo.AgentCode = xmlDoc["LoginInfo"]["AgentCode"].InnerText;
               
                AgentInfo.Province = xmlDoc["LoginInfo"]["Province"].InnerText;
              
                AgentInfo.City = xmlDoc["LoginInfo"]["City"].InnerText;
               
                AgentInfo.ProvinceName = xmlDoc["LoginInfo"]["ProvinceName"].InnerText;
              
                AgentInfo.CityName = xmlDoc["LoginInfo"]["CityName"].InnerText;
                
                AgentInfo.Address = xmlDoc["LoginInfo"]["Address"].InnerText;
               
                AgentInfo.Tele = xmlDoc["LoginInfo"]["Tele"].InnerText;
              
                AgentInfo.QQ = xmlDoc["LoginInfo"]["QQ"].InnerText;
              
                AgentInfo.MSN = xmlDoc["LoginInfo"]["MSN"].InnerText;
              
                AgentInfo.Skype = xmlDoc["LoginInfo"]["Skype"].InnerText;
               
                // The element is "Fax" but the property is the lower-case fax.
                AgentInfo.fax = xmlDoc["LoginInfo"]["Fax"].InnerText;
               
                AgentInfo.email = xmlDoc["LoginInfo"]["email"].InnerText;
              
                AgentInfo.beginDate = xmlDoc["LoginInfo"]["beginDate"].InnerText;
               
                AgentInfo.SoftAliasName = xmlDoc["LoginInfo"]["SoftAliasName"].InnerText;
               
                AgentInfo.SoftWeb = xmlDoc["LoginInfo"]["SoftWeb"].InnerText;
               
                AgentInfo.LogImgPath = xmlDoc["LoginInfo"]["LogImgPath"].InnerText;
               
                // AgentInfoVer is also returned by UserCheck, which gives callers a value to
                // compare with the one stored in AgentInfo.xml.
                AgentInfo.AgentInfoVer = xmlDoc["LoginInfo"]["AgentInfoVer"].InnerText;
                
            }
            catch (Exception ex){
               
                throw (new Exception(ex.Message));
            }
            return AgentInfo;
        }        
        /// <summary>
        /// Notifies the server of a logout, passing UserType in addition to the login parameters.
        /// </summary>
        public Entity_Validator UserLogout(string ValidatorType, string SoftCode, string UserName, string Password, string MacCode, string UserType, string AgentCode){
            Entity_Validator ent_Validator = new Entity_Validator();
            try{
                WebHtmlOperator webHtml = new WebHtmlOperator();
                RegCheck regCheck = new RegCheck();
                Password = regCheck.UserMd5(Password);
               
                string UrlPath = Customerinfo.operateHelp.PublicData.Elrenix_ServerLoginURL
                + "?ValidatorType=" + UrlValue(ValidatorType) + "&SoftCode=" + UrlValue(SoftCode) +
                "&UserName=" + UrlValue(UserName) + "&MacCode=" + UrlValue(MacCode) + "&Password=" + UrlValue(Password) + "&UserType="
                + UrlValue(UserType) + "&AgentCode=" + UrlValue(AgentCode);

                // Only emptiness is checked; a non-empty reply is not read, and in that case the
                // caller gets the entity as newly constructed.
                string csSource = webHtml.GetRemoteHtmlCode("", UrlPath, "", 0, "", "");

                // No return inside this branch; control falls through to the shared return below
                // with the failure fields set.
                if (csSource == ""){
                    ent_Validator.IsSuccess = 0;
                    ent_Validator.TipMessage = "连接服务器失败";
                    ent_Validator.IsTip = 1;
                }
            }
            catch (Exception ex){
                
                throw (new Exception(ex.Message));
            }
            // The same object is returned on both the empty and non-empty paths.
            return ent_Validator;
        }       
        /// <summary>
        /// Rewrites AgentInfo.xml with the given agent's values: decode the stored block, replace
        /// each element's text, re-encode, then save over the same file.
        /// </summary>
        public void SetAgentInfoXML(Entity_Agent agentInfo){
            try{
                XmlDocument xmlLoginInfo = new XmlDocument();
                xmlLoginInfo.XmlResolver = null;
                RegCheck regCheck = new RegCheck();
                string startupPath = System.Windows.Forms.Application.StartupPath;
                // Strips one trailing backslash before appending the file name, so "C:\App\" and
                // "C:\App" both give "C:\App\AgentInfo.xml".
                string agentInfoFile = (startupPath.EndsWith("\\") ? startupPath.Substring(0, startupPath.Length - 1) : startupPath) + "\\AgentInfo.xml";
                xmlLoginInfo.Load(agentInfoFile);
                // The file must already exist and hold an encoded LoginInfo block; otherwise Load
                // or Decode throws and nothing is written.
                string strInfo = regCheck.Decode(xmlLoginInfo["LoginInfo"].InnerText, AgentInfoKey, AgentInfoIV);
                strInfo = "<?xml version=\"1.0\" encoding=\"gb2312\" ?><LoginInfo>" + strInfo + "</LoginInfo>";
                StringReader xmlSR = new StringReader(strInfo);
                // Reloading from the wrapped text replaces the file's content in memory with the
                // decoded elements, which the following lines edit.
                xmlLoginInfo.Load(xmlSR);
                // Existing elements are only updated, never created, so the file must already
                // contain all eighteen; a missing one throws before Save and the file keeps its
                // old content.
                xmlLoginInfo["LoginInfo"]["Name"].InnerText = agentInfo.Name;
                xmlLoginInfo["LoginInfo"]["AgentCode"].InnerText = agentInfo.AgentCode;
                xmlLoginInfo["LoginInfo"]["Province"].InnerText = agentInfo.Province;
                xmlLoginInfo["LoginInfo"]["City"].InnerText = agentInfo.City;
                xmlLoginInfo["LoginInfo"]["ProvinceName"].InnerText = agentInfo.ProvinceName;
                xmlLoginInfo["LoginInfo"]["CityName"].InnerText = agentInfo.CityName;
                xmlLoginInfo["LoginInfo"]["Address"].InnerText = agentInfo.Address;
                xmlLoginInfo["LoginInfo"]["Tele"].InnerText = agentInfo.Tele;
                xmlLoginInfo["LoginInfo"]["QQ"].InnerText = agentInfo.QQ;
                xmlLoginInfo["LoginInfo"]["MSN"].InnerText = agentInfo.MSN;
                xmlLoginInfo["LoginInfo"]["Skype"].InnerText = agentInfo.Skype;
                xmlLoginInfo["LoginInfo"]["Fax"].InnerText = agentInfo.fax;
                xmlLoginInfo["LoginInfo"]["email"].InnerText = agentInfo.email;
                xmlLoginInfo["LoginInfo"]["beginDate"].InnerText = agentInfo.beginDate;
                xmlLoginInfo["LoginInfo"]["SoftAliasName"].InnerText = agentInfo.SoftAliasName;
                xmlLoginInfo["LoginInfo"]["SoftWeb"].InnerText = agentInfo.SoftWeb;
                xmlLoginInfo["LoginInfo"]["LogImgPath"].InnerText = agentInfo.LogImgPath;
                xmlLoginInfo["LoginInfo"]["AgentInfoVer"].InnerText = agentInfo.AgentInfoVer;
                // Encodes the edited child markup back into a single block under LoginInfo, so the
                // saved file has the same shape LoadAgentInfoXML and this method expect to decode.
                xmlLoginInfo["LoginInfo"].InnerXml = regCheck.Encode(xmlLoginInfo["LoginInfo"].InnerXml, AgentInfoKey, AgentInfoIV);
                // Saving is the last step, so any earlier failure leaves the file unchanged.
                xmlLoginInfo.Save(agentInfoFile);
            }
            catch (Exception ex){             
                // File, decode and missing-element errors all reach the caller as a plain
                // Exception with only the message.
                throw (new Exception(ex.Message));
            }
        }

        /// <summary>
        /// 将文件中的代理信息读取为实体
        /// </summary>
        /// <returns></returns>
        public Entity_Agent LoadAgentInfoXML()
        {
            // Reads the same file and decodes it with the same key and IV as SetAgentInfoXML, so
            // the two methods must agree on both and on the element names.
            try
            {
                Entity_Agent agentInfoEntity = new Entity_Agent();
                XmlDocument xmlAgentInfo = new XmlDocument();
                xmlAgentInfo.XmlResolver = null;
                RegCheck regCheck = new RegCheck();
                string startupPath = System.Windows.Forms.Application.StartupPath;
                string agentInfoFile = (startupPath.EndsWith("\\") ? startupPath.Substring(0, startupPath.Length - 1) : startupPath) + "\\AgentInfo.xml";
                // Index positions are tied to the assignments below; inserting or reordering a
                // name shifts every later field, e.g. putting a name before "Tele" would move
                // Tele's value into QQ.
                string[] nameXmlValue = new String[] {
                    "Name", "AgentCode", "Province", "City", "ProvinceName", "CityName", "Address",
                    "Tele", "QQ", "MSN", "Skype", "Fax", "email", "beginDate", "SoftAliasName", 
                    "SoftWeb", "LogImgPath", "AgentInfoVer"};

                // A missing file throws here, and the caller gets a plain Exception rather than an
                // empty entity.
                xmlAgentInfo.Load(agentInfoFile);
                string strSourceCode = regCheck.Decode(xmlAgentInfo["LoginInfo"].InnerText, AgentInfoKey, AgentInfoIV);
                strSourceCode = "<?xml version=\"1.0\" encoding=\"gb2312\" ?><LoginInfo>" + strSourceCode + "</LoginInfo>";
                StringReader xmlSR = new StringReader(strSourceCode);
                xmlAgentInfo.Load(xmlSR);
                // Each lookup returns null if the decoded block lacks that element, and InnerText
                // then throws, so a file written by an older layout fails as a whole.
                agentInfoEntity.Name = xmlAgentInfo["LoginInfo"][nameXmlValue[0]].InnerText;
                agentInfoEntity.AgentCode = xmlAgentInfo["LoginInfo"][nameXmlValue[1]].InnerText;
                agentInfoEntity.Province = xmlAgentInfo["LoginInfo"][nameXmlValue[2]].InnerText;
                agentInfoEntity.City = xmlAgentInfo["LoginInfo"][nameXmlValue[3]].InnerText;
                agentInfoEntity.ProvinceName = xmlAgentInfo["LoginInfo"][nameXmlValue[4]].InnerText;
                agentInfoEntity.CityName = xmlAgentInfo["LoginInfo"][nameXmlValue[5]].InnerText;
                agentInfoEntity.Address = xmlAgentInfo["LoginInfo"][nameXmlValue[6]].InnerText;
                agentInfoEntity.Tele = xmlAgentInfo["LoginInfo"][nameXmlValue[7]].InnerText;
                agentInfoEntity.QQ = xmlAgentInfo["LoginInfo"][nameXmlValue[8]].InnerText;
                agentInfoEntity.MSN = xmlAgentInfo["LoginInfo"][nameXmlValue[9]].InnerText;
                agentInfoEntity.Skype = xmlAgentInfo["LoginInfo"][nameXmlValue[10]].InnerText;
                agentInfoEntity.fax = xmlAgentInfo["LoginInfo"][nameXmlValue[11]].InnerText;
                agentInfoEntity.email = xmlAgentInfo["LoginInfo"][nameXmlValue[12]].InnerText;
                agentInfoEntity.beginDate = xmlAgentInfo["LoginInfo"][nameXmlValue[13]].InnerText;
                agentInfoEntity.SoftAliasName = xmlAgentInfo["LoginInfo"][nameXmlValue[14]].InnerText;
                agentInfoEntity.SoftWeb = xmlAgentInfo["LoginInfo"][nameXmlValue[15]].InnerText;
                agentInfoEntity.LogImgPath = xmlAgentInfo["LoginInfo"][nameXmlValue[16]].InnerText;
                agentInfoEntity.AgentInfoVer = xmlAgentInfo["LoginInfo"][nameXmlValue[17]].InnerText;

                return agentInfoEntity;
            }
            catch (Exception ex)
            {                
                // The original exception type is not passed on; only its message reaches the
                // caller.
                throw (new Exception(ex.Message));
            }
        }
    }
}
