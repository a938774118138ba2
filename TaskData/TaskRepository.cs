/*
 * Builds SQL statements for collected data rows, sub-tasks and main tasks, and runs them against
 * the database named by PublicData's connection string. Every fixed piece of SQL text is fetched
 * by numeric id through GetString. Values placed into the text pass through Escape or the same
 * Replace call first. Most public methods catch any exception and report failure only as -1 or
 * false. SaveEntity also updates shared counters in PublicData, and ValidateSubTask may call
 * CheckUserPermission, which can overwrite PublicData.UserType, before it writes progress.
 */
using Customerinfo.operateHelp;
using Customerinfo.SearchEngine;
using SecurityHelpers;
using System;

namespace TaskData
{
    internal partial class TaskRepository
    {
        /// <summary>
        /// Connection used by every statement except SaveEntity's insert, which goes through the
        /// static dbOperate.ExecuteContinueSql; assigned once in the constructor.
        /// </summary>
        private readonly dbOperate _db;

        /// <summary>
        /// The connection string is read once here, when the repository is created.
        /// </summary>
        public TaskRepository()
        {
            string connStr = PublicData.getConnStr();
            dbOperate db = new dbOperate();
            db.ConntionString = connStr;
            _db = db;
        }

        /// <summary>
        /// Returns the insert's result, 0 when the row is skipped as a duplicate, or -1 when
        /// anything throws; dataRow itself may be modified along the way.
        /// </summary>
        public int SaveEntity<T>(T dataRow)
        {
            try
            {
                // Set to 1 when field 130's text contained resource 144 and was stripped; it is
                // written into the insert after the value list.
                int cleanedFlag = 0;
                // The list starts with field 6's value, wrapped by resources 0 and 22; unlike the
                // later values it is not trimmed or escaped.
                string values = string.Concat(GetString(0), DataFilter.GetValue(GetString(6), dataRow), GetString(22));
                // Values are appended in ConfigUtil.m_AllFiledName order, which has to match the
                // column list that comes from m_queryStr.
                foreach (string field in ConfigUtil.m_AllFiledName)
                {
                    // A non-empty value in field 46 or 64 that does not start with resource 86
                    // gets resource 98 prefixed and is appended here; continue skips the generic
                    // append below so it is not added twice. Empty values and values already
                    // starting with 86 fall through to the generic append.
                    if (field == GetString(46) || field == GetString(64))
                    {
                        string number = DataFilter.GetValue(field, dataRow).ToString().Trim();
                        if (!string.IsNullOrEmpty(number))
                        {
                            if (!number.StartsWith(GetString(86)))
                            {
                                number = string.Concat(GetString(98), number);
                                values = string.Concat(values, GetString(0), number.Trim().Replace(GetString(0), GetString(116)), GetString(122));
                                continue;
                            }
                        }
                    }
                    // The stripped text is written back into dataRow, so the generic append below
                    // and the caller both see the cleaned value.
                    if (field == GetString(130))
                    {
                        string text = DataFilter.GetValue(field, dataRow).ToString().Trim();
                        if (text.Contains(GetString(144)))
                        {
                            DataFilter.SetValue(GetString(130), text.Replace(GetString(144), ""), dataRow);
                            cleanedFlag = 1;
                        }
                    }
                    if (field == GetString(154))
                    {
                        // Trims field 154 in the row; the duplicate check below reads this field
                        // again.
                        string preview = DataFilter.GetValue(GetString(154), dataRow).ToString().Trim();
                        DataFilter.SetValue(GetString(154), preview, dataRow);
                    }
                    // Each value is trimmed, has resource 0 replaced by resource 116, and is
                    // wrapped by resources 0 and 122.
                    values = string.Concat(values, GetString(0), DataFilter.GetValue(field, dataRow).ToString().Trim().Replace(GetString(0), GetString(116)), GetString(122));
                }
                // Drops the last character, which belongs to the final resource 122, or to
                // resource 22 when no fields are configured.
                values = values.Substring(0, values.Length - 1);

                int duplicates = 0;
                // The duplicate count runs only when automatic duplicate checking is on; it
                // matches on trimmed field 154 and on field 6.
                if (PublicData.chkisAutoDuplicate)
                {
                    string preview = DataFilter.GetValue(GetString(154), dataRow).ToString().Trim();
                    string countSql = string.Concat(new object[]
                    {
                        GetString(172), Escape(preview), GetString(266),
                        Escape(DataFilter.GetValue(GetString(6), dataRow)), GetString(0)
                    });
                    duplicates = Convert.ToInt32(_db.GetSingle(countSql));
                }

                int result = 0;
                // For a duplicate only the shared counter changes; nothing is inserted and result
                // stays 0.
                if (duplicates > 0 && PublicData.chkisAutoDuplicate)
                {
                    PublicData.AutoDuplicateCount++;
                }
                else
                {
                    string insertSql = string.Concat(new object[]
                    {
                        GetString(300), ConfigUtil.m_queryStr.Substring(12), GetString(346),
                        values, GetString(378), cleanedFlag, GetString(386)
                    });
                    result = dbOperate.ExecuteContinueSql(insertSql);
                    // A -1 from the first attempt triggers one retry. The retry's result is
                    // returned, and InsertFailNum goes up whatever the retry returns. Any other
                    // first result resets InsertFailNum to 0, so the counter tracks consecutive
                    // failed first attempts.
                    if (result == -1)
                    {
                        result = dbOperate.ExecuteContinueSql(insertSql);
                        PublicData.InsertFailNum++;
                    }
                    else
                    {
                        PublicData.InsertFailNum = 0;
                    }
                }
                return result;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns true whenever ExecuteSql does not throw; the value ExecuteSql returns is
        /// ignored.
        /// </summary>
        public bool TryExecuteStatement(string url)
        {
            try
            {
                string sql = string.Concat(GetString(394), Escape(url), GetString(0));
                _db.ExecuteSql(sql);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Works the same way as TryExecuteStatement, using statement 460.
        /// </summary>
        public bool TryExecuteBatch(string url)
        {
            try
            {
                string sql = string.Concat(GetString(460), Escape(url), GetString(0));
                _db.ExecuteSql(sql);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// String members go through Escape; the other members are concatenated as their plain
        /// string form, with no escaping.
        /// </summary>
        public bool TrySaveSubTask(Entity_SubTask entity)
        {
            try
            {
                string sql = string.Concat(new object[]
                {
                    GetString(530), Escape(entity.TaskName), GetString(122), entity.SearchCount, GetString(904),
                    entity.FinishCount, GetString(378), Escape(entity.ItemContext), GetString(910), Escape(entity.SoUrl),
                    GetString(122), entity.PageNum, GetString(904), entity.InfoNum, GetString(378),
                    entity.RootID, GetString(910), Escape(entity.XMLName), GetString(910), Escape(entity.CodeName),
                    GetString(122), entity.IsFinish, GetString(378), Escape(entity.WebsiteName), GetString(910),
                    Escape(entity.Cookie), GetString(122), entity.IsGet, GetString(378), Escape(entity.PostPara),
                    GetString(910), entity.LossTime, GetString(122), entity.TaskStatus, GetString(920)
                });
                _db.ExecuteSql(sql);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds its statement only from SearchCount, IsFinish and ID.
        /// </summary>
        public bool TryInsertSubTask(Entity_SubTask entity)
        {
            try
            {
                string sql = string.Concat(new object[]
                {
                    GetString(926), entity.SearchCount, GetString(1000), entity.IsFinish,
                    GetString(1024), entity.ID, GetString(920)
                });
                _db.ExecuteSql(sql);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool ValidateSubTask(Entity_SubTask entity)
        {
            try
            {
                RegCheck regCheck = new RegCheck();
                // Because of short-circuiting, a FinishCount of 985 or less passes without calling
                // Encode; at 986 the check depends on UserType matching the encoded value.
                bool registered = entity.FinishCount <= 985
                    || PublicData.UserType == regCheck.Encode(PublicData.CorPower + PublicData.souCode, PublicData.souKev, PublicData.souIV);
                if (!registered)
                {
                    // Its return value is ignored; the call matters only because it can overwrite
                    // PublicData.UserType. The progress update below runs either way.
                    CheckUserPermission(entity);
                }
                string sql = string.Concat(new object[]
                {
                    GetString(1050), entity.FinishCount, GetString(1124), entity.PageNum, GetString(1146),
                    entity.InfoNum, GetString(1000), entity.IsFinish, GetString(1024), entity.ID, GetString(920)
                });
                _db.ExecuteSql(sql);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The result is that of TryExecuteBatch on the same url; if the first statement throws,
        /// false is returned and the batch is not run.
        /// </summary>
        public bool TryExecuteAndVerify(string url)
        {
            try
            {
                string sql = string.Concat(GetString(1168), Escape(url), GetString(0));
                _db.ExecuteSql(sql);
                return TryExecuteBatch(url);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Always returns true and has no try block, so an exception from Encode reaches the
        /// caller. Its only effect is to set UserType to resource 1238 when the same check as in
        /// ValidateSubTask fails.
        /// </summary>
        public bool CheckUserPermission(Entity_SubTask entity)
        {
            RegCheck regCheck = new RegCheck();
            bool registered = entity.FinishCount <= 985
                || PublicData.UserType == regCheck.Encode(PublicData.CorPower + PublicData.souCode, PublicData.souKev, PublicData.souIV);
            if (!registered)
            {
                PublicData.UserType = GetString(1238);
            }
            return true;
        }

        /// <summary>
        /// Escaping follows the same pattern as TrySaveSubTask: only the text members pass through
        /// Escape.
        /// </summary>
        public bool TrySaveMainTask(Entity_MainTask entity)
        {
            try
            {
                string sql = string.Concat(new object[]
                {
                    GetString(1394), Escape(entity.RootName), GetString(122), entity.SearchCount, GetString(904),
                    entity.FinishCount, GetString(378), Escape(entity.ItemContext), GetString(910), Escape(entity.SoUrl),
                    GetString(910), Escape(entity.CodeName), GetString(122), entity.IsFinish, GetString(378),
                    entity.WebSiteID, GetString(122), entity.IsGet, GetString(904), entity.HaveChild,
                    GetString(904), entity.Page, GetString(904), entity.CountPages, GetString(920)
                });
                _db.ExecuteSql(sql);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Reports a paid user's use of a channel (search type) to the account server; false when it does not answer.</summary>
        public bool ReportChannelUsage(string channelType)
        {
            // Null settings become empty strings before Uri.EscapeDataString encodes each query
            // value.
            string url = PublicData.Elrenix_ServerLoginURL + "?ValidatorType=ChannelUsage&SoftCode=" + Uri.EscapeDataString(PublicData.SoftCode ?? "")
                + "&UserName=" + Uri.EscapeDataString(PublicData.UserName ?? "") + "&ChannelType=" + Uri.EscapeDataString(channelType ?? "");
            // Any non-empty response counts as success; the response content is not inspected, and
            // there is no try block.
            return new WebHtmlOperator().GetRemoteHtmlCode("", url, "", 0, "", "") != "";
        }

        /// <summary>
        /// Every SQL fragment and separator comes from here by id, and many ids are reused across
        /// methods; for example, 0 wraps escaped values and 920 ends several statements.
        /// </summary>
        internal static string GetString(int id)
        {
            return CryptoHelper.DecryptStringResource(id);
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string; then every occurrence of resource 0 is
        /// replaced by resource 116, the same substitution SaveEntity applies to field values.
        /// </summary>
        private static string Escape(object value)
        {
            return Convert.ToString(value).Replace(GetString(0), GetString(116));
        }
    }
}
