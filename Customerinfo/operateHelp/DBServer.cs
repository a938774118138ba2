/*
 * Wraps one OleDb connection, built from the string PublicData.getConnStr supplies, and runs SQL
 * text through it to get one of several result shapes: a filled DataTable, an affected-row count,
 * a new row id, a single string or a live reader. Each method opens the shared connection only if
 * it is not already open and closes it before returning. The reader method is the exception: the
 * returned reader closes the connection. Error handling differs per method: some rethrow, others
 * return -1 or null. Because every call shares m_conn, calls must not interleave, and a reader
 * must be closed before the next call.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace Customerinfo.operateHelp
{
    public class DBServer
    {
        /// <summary>
        /// Shared by every method; stays null if building it in the constructor throws.
        /// </summary>
        private OleDbConnection m_conn;
        private string m_connStr = "";
        /// <summary>
        /// Set only by the constructor, to the message of a failure while building the connection;
        /// readable directly or through getErrInfo.
        /// </summary>
        public string m_errInfoStr = "";

        public string getErrInfo()
        {
            return m_errInfoStr;
        }

        /// <summary>
        /// Does not open the connection; a failure here is recorded in m_errInfoStr rather than
        /// thrown.
        /// </summary>
        public DBServer()
        {
            try
            {
            m_connStr = getConnStr();
            m_conn = new System.Data.OleDb.OleDbConnection(m_connStr);
            }
            catch (Exception e)
            {
                m_errInfoStr = e.Message;
            }

        }

        private string getConnStr()
        {
            return PublicData.getConnStr();
        }

        //测试连接数据库
        public bool testConDb()
        {
            // Returns true when Open succeeds, otherwise rethrows as a plain Exception carrying
            // only the message; the finally block leaves the connection closed either way.
            try
            {
                m_conn.Open();
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                if (m_conn.State != ConnectionState.Closed)
                {
                    m_conn.Close();
                }
            }
        }

        public void closeConn()
        {
            // Any exception from Close is swallowed, so this can be called in any connection
            // state.
            try
            {
                if (m_conn.State != ConnectionState.Closed)
                {
                    m_conn.Close();
                }
            }
            catch
            { }
        }

        //执行SQL命令字符串，并返回DataTable表命令记录集
        //参数strSQLText是多条数据选择命令
        public DataTable executeSQLRetDataTable(string strSQLText)
        {
            DataTable dt = null;
            OleDbDataAdapter da = null;
            dt = new DataTable();
            da = new OleDbDataAdapter();
            try
            {
                // Opens only when needed, so an already open connection is reused; the finally
                // block closes it whether the query succeeds or throws.
                if (m_conn.State != ConnectionState.Open)
                {
                    m_conn.Open();
                }

                OleDbCommand cmd = m_conn.CreateCommand();
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = strSQLText;

                da.SelectCommand = cmd;
                // dt is never null on return; when the query matches no rows it is simply empty.
                // Failures are rethrown as a plain Exception with only the message.
                da.Fill(dt);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                if (m_conn.State != ConnectionState.Closed)
                {
                    m_conn.Close();
                }
            }
            return dt;
        }

        //执行SQL命令字符串成功执行返回 1；执行失败返回-1	
        //参数strSQLText是单条数据命令
        public int executeSQL(string strSQLText)
        {
            // Holds the affected-row count from ExecuteNonQuery, e.g. 3 for an update touching
            // three rows, or -1 when any exception is caught; the exception itself is not
            // reported.
            int nRet;

            try
            {
                if (m_conn.State != ConnectionState.Open)
                {
                    m_conn.Open();
                }

                OleDbCommand cmd = m_conn.CreateCommand();
                cmd.CommandText = strSQLText;
                nRet = cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                nRet = -1;
            }
            finally
            {
                if (m_conn.State != ConnectionState.Closed)
                {
                    m_conn.Close();
                }
            }
            return nRet;
        }

        //执行SQL命令字符串成功执行返回记录int id值；执行失败返回-1
        //参数strSQLText是单条数据插入命令
        public int executeSQLRetIntKeyValue(string strSQLText)
        {
            int nRet;
            try
            {
                if (m_conn.State != ConnectionState.Open)
                {
                    m_conn.Open();
                }
                OleDbCommand cmd = m_conn.CreateCommand();
                cmd.CommandText = strSQLText;
                nRet = cmd.ExecuteNonQuery();
                // The id is fetched only when the statement affected a row, using the same command
                // on the still-open connection so the id query runs in the session that did the
                // insert.
                if (nRet > 0)
                {
                    cmd.CommandText = "select last_insert_rowid()";
                    OleDbDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        //如果该ID不为空，则返回当前rowid
                        if (!Convert.IsDBNull(dr[0]))
                        {
                            nRet = Convert.ToInt32(dr[0]);
                        }
                        else
                        {
                            // 0 means the insert succeeded but no usable id came back, as distinct
                            // from -1 for failure.
                            nRet = 0;
                        }
                    }
                    else
                    {
                        nRet = 0;
                    }
                }
                else
                {
                    // -1 here means the statement affected no rows.
                    nRet = -1;
                }
                m_conn.Close();
            }
            catch
            {
                nRet = -1;
            }
            finally
            {
                if (m_conn.State != ConnectionState.Closed)
                {
                    m_conn.Close();
                }
            }
            return nRet;
        }

        public String excuteSQLRetString(string strSQLText)
        {
            String strRet = null;

            // Returns the first column of the first row as text; null when no row comes back or
            // when any exception occurs, since the catch is empty.
            try
            {
                if (m_conn.State != ConnectionState.Open)
                {
                    m_conn.Open();
                }
                OleDbCommand cmd = m_conn.CreateCommand();
                cmd.CommandText = strSQLText;

                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    strRet = dr[0].ToString();
                }

                dr.Close();
                m_conn.Close();
            }
            catch
            {

            }
            finally
            {
                if (m_conn.State != ConnectionState.Closed)
                {
                    m_conn.Close();
                }
            }
            return strRet;
        }

        public OleDbDataReader excuteSQLRetDataReader(string strSQLText)
        {
            try
            {
                if (m_conn.State != ConnectionState.Open)
                {
                    m_conn.Open();
                }
                OleDbCommand cmd = m_conn.CreateCommand();
                cmd.CommandText = strSQLText;

                // CloseConnection ties the shared connection to the reader: the caller must close
                // the reader to close the connection, and any other call on this instance in the
                // meantime would close it underneath the reader.
                OleDbDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                return dr;
            }
            catch
            {
                if (m_conn.State != ConnectionState.Closed)
                {
                    m_conn.Close();
                }
                // null means the command failed; the connection is closed before returning.
                return null;
            }
        }
    }
}
