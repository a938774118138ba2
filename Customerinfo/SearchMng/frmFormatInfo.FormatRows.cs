/*
 * Rewrites three text fields, and for one row type the email field, of each DataTable row
 * according to the row's type value. It then builds one statement string per row and sends them to
 * dbOperate.ExecuteSqlTran in batches of at most 500. After each batch, m_formatJinDuCount grows
 * by the batch size. A "done of totalCount" progress text is pushed to messageLabel through
 * Control.Invoke. Column names, separators and statement fragments all come from GetString
 * lookups.
 */
using System;
using System.Data;
using System.Collections;

namespace Customerinfo.SearchMng
{
    public partial class frmFormatInfo : FormBase
    {
        public void getCyrafenFormat(DataTable dt)
        {
            try
            {
                Customerinfo.operateHelp.dbOperate dbOper = new Customerinfo.operateHelp.dbOperate();

                ClickHandler handler = new ClickHandler(ShowMessage);
                string separator = GetString(23622);
                string otherSeparator = GetString(23742);
                string emailDefault = GetString(24024);
                string temp = "";
                ArrayList list = new ArrayList();

                string firstColumn = GetString(6994);
                string secondColumn = GetString(7024);
                string thirdColumn = GetString(7008);
                string emailColumn = GetString(7052);
                string keyColumn = GetString(7878);
                string typeColumn = GetString(23824);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];

                    // The cleaned locals first and third are used only by the first two type
                    // branches; the third branch reads the row's raw column values instead.
                    string first = row[firstColumn].ToString().Trim();
                    first = first.Replace(GetString(2388), "");
                    first = first.Replace(GetString(15906), "");
                    string second = row[secondColumn].ToString().Trim();
                    string third = row[thirdColumn].ToString().Trim();
                    third = third.Replace(GetString(2388), "");
                    third = third.Replace(GetString(15906), "");
                    string email = row[emailColumn].ToString().Trim();

                    if (row[typeColumn].ToString() == GetString(388))
                    {
                        row[firstColumn] = TrimTrailingDelimiters(first);
                        row[secondColumn] = TrimTrailingDelimiters(second);
                        row[thirdColumn] = TrimTrailingDelimiters(third);
                    }
                    else if (row[typeColumn].ToString() == GetString(4978))
                    {
                        // Each TransformSegments call receives the untouched locals, so the third
                        // field's transform at the next line uses the original first value, not
                        // the one just written to the row.
                        row[firstColumn] = TransformSegments(first, third, separator, 2);
                        row[secondColumn] = TransformSegments(second, third, separator, 2);
                        row[thirdColumn] = TransformSegments(third, first, otherSeparator, 0);
                        email = email.Replace(GetString(14568), GetString(23844));
                        // getEmailValue gets the email with one GetString fragment swapped for
                        // another, with emailDefault passed in as the fallback.
                        row[emailColumn] = getEmailValue(email, emailDefault);
                    }
                    else if (row[typeColumn].ToString() == GetString(936))
                    {
                        row[firstColumn] = TrimLeadingDelimiters(row[firstColumn].ToString());
                        row[secondColumn] = TrimLeadingDelimiters(row[secondColumn].ToString());
                        row[thirdColumn] = TrimTrailingDelimiters(row[thirdColumn].ToString());
                    }

                    // EscapeSql doubles single quotes in each row value. formatStatus is inserted
                    // as it is.
                    temp = GetString(23850) + EscapeSql(row[firstColumn])
                        + GetString(23908) + EscapeSql(row[secondColumn])
                        + GetString(23928) + EscapeSql(row[thirdColumn])
                        + GetString(23952) + EscapeSql(row[emailColumn])
                        + GetString(23974) + formatStatus
                        + GetString(24000) + EscapeSql(row[keyColumn]);
                    list.Add(temp);

                    // Large tables flush every 500 rows. For 1203 rows, batches go out at i = 499
                    // and i = 999. The remaining 203 go out at i = 1202, because list.Count is 203
                    // and i >= 1000, and the method then returns. The i check stops the remainder
                    // test from firing at i = 202 of the first batch.
                    if (dt.Rows.Count >= 500)
                    {
                        if (list.Count == 500)
                        {
                            dbOper.ExecuteSqlTran(list);
                            m_formatJinDuCount += list.Count;
                            messageLabel.Invoke(handler, new object[] { m_formatJinDuCount.ToString() + GetString(7872) + totalCount.ToString() });
                            list.Clear();
                        }
                        else if (dt.Rows.Count % 500 == list.Count && i >= dt.Rows.Count / 500 * 500)
                        {
                            dbOper.ExecuteSqlTran(list);
                            m_formatJinDuCount += list.Count;
                            messageLabel.Invoke(handler, new object[] { m_formatJinDuCount.ToString() + GetString(7872) + totalCount.ToString() });
                            list.Clear();
                            return;
                        }
                    }
                    else if (list.Count == dt.Rows.Count)
                    {
                        // Tables under 500 rows are sent as one batch once every row has been
                        // added; for 120 rows that happens at i = 119. An empty table sends
                        // nothing.
                        dbOper.ExecuteSqlTran(list);
                        m_formatJinDuCount += list.Count;
                        messageLabel.Invoke(handler, new object[] { m_formatJinDuCount.ToString() + GetString(7872) + totalCount.ToString() });
                        list.Clear();
                        return;
                    }

                    // Rows that did not end a batch still refresh the label, so the count shown
                    // only changes after a flush.
                    messageLabel.Invoke(handler, new object[] { m_formatJinDuCount.ToString() + GetString(7872) + totalCount.ToString() });
                }
            }
            catch (System.Exception err3)
            {
                // Any failure, including one from ExecuteSqlTran, reaches the caller as a new
                // plain Exception carrying only the original message. Batches sent earlier are not
                // undone here.
                throw (new System.Exception(err3.Message));
            }
        }

        /// <summary>
        /// Turns a column value into text with each ' written as '', so O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value.ToString().Replace("'", "''");
        }
    }
}
