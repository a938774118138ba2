/*
 * Wraps ADO.NET access in one class that builds SQL Server, SQLite or OleDb objects according to a
 * provider name string, then runs statements, scalar queries, table fills and transactions. Each
 * instance holds a connection string and that name, and the private factory methods turn the name
 * into a connection, command or adapter of matching type. Each public instance method that runs
 * SQL opens a fresh connection from those factories, does its work and closes it before returning.
 * One static lock object is shared by every instance and by the static path, so database calls
 * made through this class run one at a time. A separate static SQLite connection, built once from
 * the startup folder, stays open across ExecuteContinueSql calls until setConnClose closes it.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Customerinfo.operateHelp
{
	/// <summary>
	///	数据底层操作类, 数据库类型可以为Sql Server,SQLite,OleDb
    /// 这些所有的操作不需要你再去关系数据库是否关闭，因为已经做了异常处理。
	/// </summary>
	public class dbOperate
	{
        /// <summary>
        /// Static monitor taken by every executing method, instance or static, so two threads never
        /// run statements through this class at the same moment, even on different instances or
        /// connection strings.
        /// </summary>
        private static object lockObject;

        /// <summary>
        /// Process-wide SQLite connection reused by ExecuteContinueSql; it is opened lazily on
        /// first use and left open between calls, so setConnClose is the only place that closes it.
        /// </summary>
        private static SQLiteConnection continueConnection;

        /// <summary>
        /// Runs once before first use of the class; it must assign sqliteConnString before creating
        /// continueConnection, because the connection is built from that string.
        /// </summary>
        static dbOperate()
        {
            string startupPath = Application.StartupPath;
            // The startup path sits between two resource fragments; when the path ends with the
            // suffix from id 95528, exactly one trailing character is cut off (Substring drops
            // Length - 1), so the joined string gets no doubled final character.
            sqliteConnString = (string)GetResourceString(95428)
                + (startupPath.EndsWith((string)GetResourceString(95528)) ? startupPath.Substring(0, startupPath.Length - 1) : startupPath)
                + (string)GetResourceString(95534);
            // Created here rather than inline so it exists before any static or instance method
            // can lock on it.
            lockObject = new object();
            continueConnection = new SQLiteConnection(sqliteConnString);
        }

        /// <summary>
        /// Every provider name, SQL fragment and connection-string piece in this class comes
        /// through this lookup by numeric id; the result is an object and is cast to string at each
        /// call site.
        /// </summary>
        internal static object GetResourceString(int id)
        {
            return StringResources.Default2.MsiydBXHBZ(id);
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public static void setConnClose()
        {
            // Errors from Close are swallowed so callers can invoke this during shutdown without a
            // try block of their own.
            try
            {
                // Skips Close when the shared connection was never opened or is already closed.
                if (continueConnection.State != ConnectionState.Closed)
                {
                    continueConnection.Close();
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Built once by the static constructor and used only for the shared continueConnection;
        /// instance methods use connectionString instead.
        /// </summary>
        private static string sqliteConnString;
		/// <summary>
		/// 初始化所有的连接数据库的字符串
		/// </summary>
		public string ConntionString
        {
            // No validation is done here; an empty or wrong string only fails later, when a method
            // calls Open.
            get { return connectionString; }
            set { connectionString = value; }
        }

		//连接字符串,可由外部赋值
        private string connectionString;
		/// <summary>
		/// 初始化连接数据库的字符串和数据库类型
		/// </summary>
		public dbOperate(string strConnect, string dataType)
        {

            // Setting the string before DbType is not required, since both are only read when a
            // factory method runs.
            ConntionString = strConnect;

            // Goes through the DbType setter, so a null or empty dataType leaves the default
            // provider name from id 95014 in place.
            DbType = dataType;

        }
        /// <summary>
        /// 默认的构造函数
        /// </summary>
        public dbOperate()
        {
            // PublicData.DataBaseType names the data file kind ("MySql" = the SQLite .data file), not a provider:
            // the provider stays DbType's default, SQLite.
            connectionString = PublicData.getConnStr();
        }
        /// <summary>
        /// 根据传入的字符串初始化连接
        /// </summary>
        /// <param name="connStr">传入正确的字符串</param>
        public dbOperate(string connStr)
        {
            // Delegates to PublicData.getConnStr with the caller's argument; DbType is left unset,
            // so the getter supplies its default.
            connectionString = PublicData.getConnStr(connStr);
        }
        /// <summary>
        /// Backing field for DbType; may stay null, in which case the getter substitutes the
        /// default.
        /// </summary>
        private string dataBaseType;

		/// <summary>
		/// 数据库类型
		/// </summary>
		public string DbType
        {
            // Never returns null or empty: an unset field yields the value from id 95014, which
            // CreateConnection maps to SQLiteConnection, so the string comparisons in the
            // factories cannot fail on null.
            get
            {
                string dbType;

                /*判断是否为空*/
                if ((dataBaseType != null) && (!dataBaseType.Equals(string.Empty)))

                    dbType = dataBaseType;
                else

                    dbType = (string)GetResourceString(95014);

                return dbType;
            }
            // Empty input never clears a value already set: after DbType = "X" then DbType = "",
            // the field still holds "X"; the default is written only when the field was still
            // empty.
            set
            {
                if (value != null && !value.Equals(string.Empty))
                {
                    dataBaseType = value;
                }
                else
                {
                    /*判断是否为空*/
                    if ((dataBaseType == null) || dataBaseType.Equals(string.Empty))
                        dataBaseType = (string)GetResourceString(95014);
                }
            }
        }

        /// <summary>
        /// Maps DbType to a concrete connection: the id 95030 value gives SqlConnection, 95014
        /// gives SQLiteConnection, 95052 gives OleDbConnection, and any other name falls back to
        /// SqlConnection. The connection is returned unopened.
        /// </summary>
        private IDbConnection CreateConnection()
        {
            IDbConnection conn;

            string dbType;

            dbType = DbType;

            /*判断返回的数据库类型*/
            if (dbType.Equals((string)GetResourceString(95030)) == true) /*sql server*/
            {
                conn = new SqlConnection(ConntionString);
                return conn;
            }
            if (dbType.Equals((string)GetResourceString(95014)) == true) /*sqlite*/
            {
                conn = new SQLiteConnection(ConntionString);
                return conn;
            }
            if (dbType.Equals((string)GetResourceString(95052)) == true) /*oledb*/
            {
                conn = new OleDbConnection(ConntionString);
                return conn;
            }
            else
            {
                // An unrecognised provider name ends up here, so a misspelled DbType produces a
                // SQL Server connection rather than an error.
                conn = new SqlConnection(ConntionString);
                return conn;
            }



        }

        /// <summary>
        /// Applies the same name-to-provider mapping as CreateConnection, so conn must come from
        /// CreateConnection under the same DbType; a connection of another provider type fails the
        /// cast here with InvalidCastException.
        /// </summary>
        private IDbCommand CreateCommand(string cmdText, IDbConnection conn)
        {
            IDbCommand command;
            string dbType;

            dbType = DbType;

            if (dbType.Equals((string)GetResourceString(95052)) == true) /*oledb*/
            {
                command = new OleDbCommand(cmdText, (OleDbConnection)conn);
            }
            else
            {
                if (dbType.Equals((string)GetResourceString(95030)) == true)  /*sql*/
                {
                    command = new SqlCommand(cmdText, (SqlConnection)conn);
                }
                else
                {
                    if (dbType.Equals((string)GetResourceString(95014)) == true)  /*sqlite*/
                    {
                        command = new SQLiteCommand(cmdText, (SQLiteConnection)conn);
                    }
                    else
                        command = new SqlCommand(cmdText, (SqlConnection)conn);
                }

            }

            return command;
        }



        /// <summary>
        /// 判断返回的数据库类型
        /// </summary>
        /// <returns></returns>
        private IDbCommand CreateCommand()
        {
            IDbCommand command;
            string dbType;

            dbType = DbType;

            if (dbType.Equals((string)GetResourceString(95052)) == true) /*oledb*/
            {
                command = new OleDbCommand();
            }
            else
            {
                if (dbType.Equals((string)GetResourceString(95030)) == true)/*sql*/
                {
                    command = new SqlCommand();
                }
                else
                {
                    if (dbType.Equals((string)GetResourceString(95014)) == true)/*sqllite*/
                    {
                        command = new SQLiteCommand();
                    }
                    else
                        command = new SqlCommand();
                }

            }

            return command;

        }

        /// <summary>
        /// Builds an adapter that owns its own select command from the given text; the same DbType
        /// must have produced conn, or the cast throws.
        /// </summary>
        private IDataAdapter CreateDataAdapter(string selectCommandText, IDbConnection conn)
        {
            IDataAdapter adapter;
            string dbType;

            dbType = DbType;

            if (dbType.Equals((string)GetResourceString(95052)) == true) /*oledb*/
            {
                adapter = new OleDbDataAdapter(selectCommandText, (OleDbConnection)conn);
            }
            else
            {
                if (dbType.Equals((string)GetResourceString(95030)) == true) /*sql*/
                {
                    adapter = new SqlDataAdapter(selectCommandText, (SqlConnection)conn);
                }
                else
                {

                    if (dbType.Equals((string)GetResourceString(95014)) == true)/*sqlte*/
                    {
                        adapter = new SQLiteDataAdapter(selectCommandText, (SQLiteConnection)conn);
                    }
                    else
                        adapter = new SqlDataAdapter(selectCommandText, (SqlConnection)conn);

                }


            }
            return adapter;
        }

        /// <summary>
        /// Parameterless adapter of the matching provider; its select command must be assigned
        /// before Fill.
        /// </summary>
        private IDataAdapter CreateDataAdapter()
        {
            IDataAdapter adapter;
            string dbType;


            dbType = DbType;

            if (dbType.Equals((string)GetResourceString(95052)) == true) /*oledb*/
            {
                adapter = new OleDbDataAdapter();
            }
            else
            {
                if (dbType.Equals((string)GetResourceString(95030)) == true)/*sql*/
                {
                    adapter = new SqlDataAdapter();
                }
                else
                {
                    if (dbType.Equals((string)GetResourceString(95014)) == true)/*sqllite*/
                    {
                        adapter = new SQLiteDataAdapter();

                    }
                    else
                        adapter = new SqlDataAdapter();

                }

            }
            return adapter;
        }

        /// <summary>
        /// Wraps an existing command; as with the other factories, cmd must be of the provider type
        /// chosen by DbType.
        /// </summary>
        private IDataAdapter CreateDataAdapter(IDbCommand cmd)
        {
            IDataAdapter adapter;
            string dbType;

            dbType = DbType;

            if (dbType.Equals((string)GetResourceString(95052)) == true)  /*oledb*/
            {
                adapter = new OleDbDataAdapter((OleDbCommand)cmd);
            }
            else
            {
                if (dbType.Equals((string)GetResourceString(95030)) == true) /*sql*/
                {
                    adapter = new SqlDataAdapter((SqlCommand)cmd);
                }
                else
                {
                    if (dbType.Equals((string)GetResourceString(95014)) == true) /*sqllite*/
                    {
                        adapter = new SQLiteDataAdapter((SQLiteCommand)cmd);
                    }
                    else
                        adapter = new SqlDataAdapter((SqlCommand)cmd);

                }
            }
            return adapter;
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数。
        /// </summary>
        /// <param name="SqlString">sql语句</param>
        /// <returns></returns>

        public int ExecuteSql(string SqlString)
        {

            // Holding the shared lock around create, open, execute and close means a slow
            // statement blocks every other caller of this class until it finishes.
            lock (lockObject)
            {
                using (IDbConnection connection = CreateConnection())
                {
                    using (IDbCommand cmd = CreateCommand(SqlString, connection))
                    {
                        // Opened after the command is built but before the try, so a failed Open
                        // escapes unwrapped and skips the finally; the using blocks still dispose
                        // both objects.
                        connection.Open();

                        try
                        {
                            // Returns the provider's affected-row count; for statements that
                            // change no rows, such as DDL, providers commonly report 0 or -1.
                            int rows = cmd.ExecuteNonQuery();

                            return rows;
                        }

                        catch (Exception E)
                        {

                            // Only the message survives: callers receive a plain Exception without
                            // the provider's exception type, error codes or inner exception.
                            throw new Exception(E.Message);

                        }
                        finally
                        {
                            // The finally runs even after the return above, so the row count is
                            // handed back only after the connection has been closed.
                            if (connection.State != ConnectionState.Closed)
                                connection.Close();

                        }
                    }
                }
            }


        }


        /// <summary>
        /// 执行带参数的SQL语句（参数名 @p0、@p1 ...），返回影响的记录数。
        /// </summary>
        public int ExecuteSql(string SqlString, params object[] values)
        {
            // The overload with no extra arguments binds to ExecuteSql(string), so this one runs
            // only when at least one value is passed or an array is given explicitly.
            lock (lockObject)
            {
                using (IDbConnection connection = CreateConnection())
                {
                    using (IDbCommand cmd = CreateCommand(SqlString, connection))
                    {
                        // Values bind by position: for ExecuteSql("... @p0 ... @p1", 5, "a"),
                        // parameter @p0 gets 5 and @p1 gets "a"; the SQL text must use exactly
                        // these names.
                        for (int i = 0; i < values.Length; i++)
                        {
                            IDbDataParameter parameter = cmd.CreateParameter();
                            parameter.ParameterName = "@p" + i;
                            parameter.Value = values[i];
                            cmd.Parameters.Add(parameter);
                        }
                        // Unlike the overload above, errors here propagate with their original
                        // type, and the using blocks close and dispose the connection.
                        connection.Open();
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// 在共用的SQLite连接上执行SQL语句
        /// </summary>
        /// <param name="SqlString"></param>
        /// <returns></returns>
        public static int ExecuteContinueSql(string SqlString)
        {

            // Shares the instance methods' lock, so statements on the static connection are also
            // serialised against per-instance queries.
            lock (lockObject)
            {

                // Always runs against the static SQLite connection, whatever DbType or connection
                // string any instance holds.
                using (IDbCommand cmd = new SQLiteCommand(SqlString, continueConnection))
                {
                    // Opens only when needed, so consecutive calls reuse one open connection
                    // instead of reconnecting each time.
                    if (continueConnection.State != ConnectionState.Open)
                        continueConnection.Open();

                    try
                    {
                        int rows = cmd.ExecuteNonQuery();

                        return rows;
                    }

                    catch (Exception E)
                    {

                        // No finally here: the connection stays open after both success and
                        // failure, only the command is disposed.
                        throw new Exception(E.Message);

                    }
                }

            }


        }
        /// <summary>
        /// 执行SQL语句，成功后再执行一条查询并返回其结果（int）。
        /// </summary>
        public int executeSQLRetIntKeyValue(string strSQLText)
        {
            // Result codes: -1 when anything throws, including a failed Open or the message-only
            // rethrow below; the first column of the follow-up query's first row when it is
            // present and not DBNull; 0 in every other case.
            try
            {
                lock (lockObject)
                {
                    using (IDbConnection connection = CreateConnection())
                    {
                        using (IDbCommand cmd = CreateCommand(strSQLText, connection))
                        {
                            connection.Open();

                            try
                            {
                                int icount = cmd.ExecuteNonQuery();
                                // The follow-up query runs only when the first statement affected
                                // at least one row; an update that matches nothing returns 0
                                // without querying.
                                if (icount > 0)
                                {
                                    // DbType is lower-cased and compared with the id 2826 string;
                                    // a match uses the follow-up text from id 95068, any other
                                    // provider the text from id 94976.
                                    if (DbType.ToLower() == (string)GetResourceString(2826))
                                        cmd.CommandText = (string)GetResourceString(95068);
                                    else
                                        cmd.CommandText = (string)GetResourceString(94976);
                                    // Reuses the same command object and still-open connection, so
                                    // the follow-up runs in the same session as the first
                                    // statement.
                                    IDataReader dr = cmd.ExecuteReader();
                                    if (dr.Read())
                                    {
                                        if (!Convert.IsDBNull(dr[0]))
                                        {
                                            // Convert.ToInt32 accepts numeric types such as long
                                            // or decimal, so a 64-bit value from the provider is
                                            // narrowed here and throws OverflowException, and thus
                                            // yields -1, when it does not fit.
                                            return Convert.ToInt32(dr[0]);
                                        }

                                    }

                                }
                            }

                            catch (Exception E)
                            {

                                throw new Exception(E.Message);

                            }
                            finally
                            {
                                // Closing in the finally also releases the reader's hold, since
                                // the reader is bound to this connection.
                                if (connection.State != ConnectionState.Closed)
                                    connection.Close();

                            }
                        }
                    }

                }
            }
            catch
            {
                // Swallows every exception, so callers cannot tell a failed statement from one
                // whose follow-up query threw.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）。
        /// </summary>
        /// <param name="SqlString">计算查询结果语句</param>
        /// <returns>查询结果（object）</returns>
        public object GetSingle(string SqlString)
        {
           
            lock (lockObject)
            {
                using (IDbConnection connection = CreateConnection())
                {
                    using (IDbCommand cmd = CreateCommand(SqlString, connection))
                    {
                        connection.Open();

                        try
                        {
                            // ExecuteScalar gives the first column of the first row; null when
                            // there are no rows.
                            object obj = cmd.ExecuteScalar();
                            // Both "no rows" and a NULL column value come back to the caller as
                            // plain null, so the two cases cannot be told apart.
                            if ((Equals(obj, null)) || (Equals(obj, System.DBNull.Value)))
                            {


                                return null;
                            }
                            else
                            {
                                return obj;
                            }
                        }
                        catch (Exception E)
                        {
                            throw new Exception(E.Message);

                        }
                        finally
                        {
                            if (connection.State != ConnectionState.Closed)
                                connection.Close();

                        }
                    }
                }

            }


        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        /// <param name="sqlString">查询语句</param>
        /// <returns>DataSet</returns>
        public DataSet Query(string sqlString)
        {

            lock (lockObject)
            {

                using (IDbConnection connection = CreateConnection())
                {
                    using (IDbCommand cmd = CreateCommand(sqlString, connection))
                    {
                        connection.Open();
                        // Filled by the adapter below; a batch returning several result sets
                        // yields one DataTable per set.
                        DataSet ds = new DataSet();

                        try
                        {
                            // The adapter builds its own command from sqlString; the command
                            // created above is disposed without being executed.
                            IDataAdapter command = CreateDataAdapter(sqlString, connection);
                            // The connection is already open, so Fill leaves it open, and the
                            // finally below closes it; Fill itself only closes connections it
                            // opened.
                            command.Fill(ds);
                            return ds;
                        }
                        catch (Exception E)
                        {
                            throw new Exception(E.Message);

                        }
                        finally
                        {
                            if (connection.State != ConnectionState.Closed)
                                connection.Close();

                        }
                    }
                }


            }


        }

        /// <summary>
        /// 执行查询语句，返回第一个DataTable
        /// </summary>
        /// <param name="sqlString"></param>
        /// <returns></returns>
        public DataTable ExecuteQuery(string sqlString)
        {


            // Same flow as Query, but without creating a separate command, and returning only the
            // first table.
            lock (lockObject)
            {

                using (IDbConnection connection = CreateConnection())
                {




                    connection.Open();
                    DataSet ds = new DataSet();

                    try
                    {
                        IDataAdapter command = CreateDataAdapter(sqlString, connection);
                        // A statement that returns no result set leaves the DataSet without
                        // tables.
                        command.Fill(ds);
                    }
                    catch (Exception E)
                    {
                        throw new Exception(E.Message);

                    }
                    finally
                    {
                        if (connection.State != ConnectionState.Closed)
                            connection.Close();

                    }

                    // Read after the finally has closed the connection, which is fine because the
                    // DataTable holds its data in memory; when no table was filled, this index
                    // throws IndexOutOfRangeException outside the message wrapping.
                    return ds.Tables[0];
                }

            }


        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void getCloseConntion()
        {
            bool isClosed;

            isClosed = (CreateConnection().State == ConnectionState.Closed);
            if (!isClosed)
                CreateConnection().Close();

            CreateConnection().Dispose();
        }

        /// <summary>
        /// 重置数据库
        /// </summary>
        public void ResetDataBass()
        {

            lock (lockObject)
            {


                using (IDbConnection connection = CreateConnection())
                {
                    // The reset statement comes entirely from resource id 95124; no caller input
                    // is involved.
                    string strSQL = (string)GetResourceString(95124);
                    using (IDbCommand cmdText = CreateCommand(strSQL, connection))
                    {
                        connection.Open();

                        try
                        {
                            // Set explicitly to 30 seconds for this statement; other methods use
                            // the provider's default timeout.
                            cmdText.CommandTimeout = 30;
                            cmdText.ExecuteNonQuery();
                        }
                        catch (Exception E)
                        {
                            throw new Exception(E.Message);

                        }
                        finally
                        {
                            if (connection.State != ConnectionState.Closed)
                                connection.Close();


                        }
                    }

                }

            }


        }


		private string PrepareSql(string strSql)
		{

			// Returns its argument unchanged; null in, null out.
			return strSql;
		}

        /// <summary>
        /// 按正则替换表达式中的匹配项
        /// </summary>
        /// <param name="oSQLExpr">SQL语句表达式</param>
        /// <returns>替换后的SQL语句表达式</returns>
        private string ReplaceSqlMatches(string oSQLExpr)
        {
            // The Regex.Matches result is tied to the string as it was here, so the reassignments
            // of sRet inside the loop do not change which matches are visited.
            string sRet = oSQLExpr;
            string pattern = (string)GetResourceString(95140);
            MatchCollection matches = Regex.Matches(sRet, pattern);
            string oldValue = "";
            string newValue = "";
            foreach (Match match in matches)
            {
                oldValue = match.Value;
                // Both parts are read from named groups whose names come from resources; a group
                // missing from the pattern gives an empty string rather than an exception.
                string firstGroup = match.Groups[(string)GetResourceString(95294)].Value;
                string secondGroup = match.Groups[(string)GetResourceString(95304)].Value;
                // The resource template receives the two group values as {0} and {1}.
                newValue = string.Format((string)GetResourceString(95314), firstGroup, secondGroup);
                // string.Replace rewrites every occurrence of the matched text, not only this
                // match, so when a match repeats, all copies are rewritten on the first pass and
                // later passes normally find nothing left to change.
                sRet = sRet.Replace(oldValue, newValue);
            }
            return sRet;
        }


        /// <summary>
        /// 重新排列SQL语句中的子句
        /// </summary>
        /// <param name="sPara"></param>
        /// <returns></returns>
        private string RearrangeSql(string sPara)
        {
            // The whole statement is lower-cased first, so both the searches and the returned text
            // are lower case.
            string text = sPara.ToLower();
            string clause = "";
            int pos = 0;
            int start = 0;
            int end = 0;

            // Each pass handles the first occurrence of the id 95350 token; the loop ends when a
            // rewrite leaves none.
            pos = text.IndexOf((string)GetResourceString(95350));
            while (pos >= 0)
            {
                start = pos;
                // Steps over the five characters assumed to be the matched token, then skips any
                // run of the id 2728 separator.
                pos += 5;
                while (text.Substring(pos, 1) == (string)GetResourceString(2728))
                    pos++;

                // The word after the token runs up to the next separator; start..end marks the
                // span removed at the bottom of the pass.
                end = text.IndexOf((string)GetResourceString(2728), pos);
                // The captured word is prefixed with the id 95364 string to form the clause to be
                // moved.
                clause = (string)GetResourceString(95364) + text.Substring(pos, end - pos);

                // depth counts unclosed id 2740 tokens seen while scanning forward; the id 95386
                // keyword only ends the scan when depth is zero or below.
                int openPos = 0;
                int closePos = 0;
                int keywordPos = 0;
                bool addPrefix = false;
                int depth = 0;

                while (true)
                {
                    openPos = text.IndexOf((string)GetResourceString(2740), pos);
                    closePos = text.IndexOf((string)GetResourceString(2746), pos);
                    keywordPos = text.IndexOf((string)GetResourceString(95386), pos);

                    // No token left ahead: the clause goes at the very end of the text and gets
                    // the extra prefix.
                    if (openPos < 0 && closePos < 0 && keywordPos < 0)
                    {
                        pos = text.Length;
                        addPrefix = true;
                        break;
                    }

                    // A token not found gets a large fixed position, so in text shorter than that
                    // it loses every comparison against a token that was found.
                    if (openPos < 0)
                        openPos = 10003;
                    if (closePos < 0)
                        closePos = 10002;
                    if (keywordPos < 0)
                        keywordPos = 10001;

                    // Taken when the keyword is not strictly before both other tokens.
                    if (keywordPos >= closePos || keywordPos >= openPos)
                    {
                        // The opening token comes first (or at the same place): go one level
                        // deeper and continue after it.
                        if (closePos >= openPos)
                        {
                            depth++;
                            pos = openPos + 1;
                        }
                        else if (depth > 0)
                        {
                            depth--;
                            pos = closePos + 1;
                        }
                        else
                        {
                            // A closing token at depth zero ends the scan; pos is set one
                            // character before it, and the clause is inserted there with the extra
                            // prefix.
                            pos = closePos - 1;
                            addPrefix = true;
                            break;
                        }
                    }
                    else
                    {
                        // The keyword is skipped by four characters; inside nesting the scan goes
                        // on, at top level it stops.
                        pos = keywordPos + 4;
                        if (depth <= 0)
                        {
                            addPrefix = false;
                            break;
                        }
                    }
                }

                // When the scan ended at text end or at an unmatched closing token, the clause is
                // prefixed with the id 95398 string; after a top-level keyword, pos is moved
                // further as below.
                if (addPrefix)
                {
                    clause = (string)GetResourceString(95398) + clause;
                }
                else
                {
                    string current = "";
                    // After the keyword, pos skips a name-like run: a separator ends the name, the
                    // id 2716 token plus any following separators starts another name, a closing
                    // token stops, and any other character following a separator stops.
                    bool expectName = true;
                    while (pos < text.Length)
                    {
                        current = text.Substring(pos, 1);
                        if (current == (string)GetResourceString(2728))
                        {
                            expectName = false;
                            pos++;
                        }
                        else if (current == (string)GetResourceString(2716))
                        {
                            expectName = true;
                            pos++;
                            while (text.Substring(pos, 1) == (string)GetResourceString(2728))
                                pos++;
                        }
                        else if (current == (string)GetResourceString(2746))
                        {
                            break;
                        }
                        else if (expectName)
                        {
                            pos++;
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                // Inserting the clause first and cutting the start..end span second keeps those
                // two offsets valid when pos lies at or after end.
                text = text.Substring(0, pos) + clause + text.Substring(pos);
                // The original token and word are replaced by a single separator, so the search
                // below looks for the next untouched occurrence.
                text = text.Substring(0, start) + (string)GetResourceString(2728) + text.Substring(end);
                pos = text.IndexOf((string)GetResourceString(95350));
            }

            return text;
        }

        /// <summary>
        /// 执行SQLite语句，返回影响的记录数
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string cmdText)
        {
            lock (lockObject)
            {
                using (IDbConnection connection = CreateConnection())
                {
                    // Builds a SQLiteCommand directly, so this method expects CreateConnection to
                    // return a SQLiteConnection, which is the case under the default DbType.
                    using (SQLiteCommand cmd = new SQLiteCommand(cmdText, connection as SQLiteConnection))
                    {
                        connection.Open();
                        // Errors propagate unwrapped; the using blocks close and dispose the
                        // connection.
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// 执行多条SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="SQLStringList">多条SQL语句</param>
        public void ExecuteSqlTran(ArrayList SQLStringList)
        {

            lock (lockObject)
            {

                using (IDbConnection connection = CreateConnection())
                {
                    // Must be open before BeginTransaction, which throws on a closed connection.
                    connection.Open();
                    using (IDbCommand cmd = CreateCommand())
                    {
                        cmd.Connection = connection;
                        using (IDbTransaction tx = connection.BeginTransaction())
                        {
                            // Every statement in the loop runs under this one transaction, so
                            // either all take effect at Commit or none do.
                            cmd.Transaction = tx;
                            try
                            {
                                // Items are converted with ToString, so any object in the list is
                                // accepted as SQL text.
                                for (int n = 0; n < SQLStringList.Count; n++)
                                {
                                    string strsql = SQLStringList[n].ToString();
                                    // Blank items and single-character items are skipped: a
                                    // trimmed length of 0 or 1 never runs.
                                    if (strsql.Trim().Length > 1)
                                    {

                                        cmd.CommandText = strsql;
                                        cmd.ExecuteNonQuery();

                                    }
                                }
                                // Commit is reached only when every non-skipped statement has
                                // succeeded; an empty list commits an empty transaction.
                                tx.Commit();

                            }
                            catch (Exception E)
                            {
                                // Any failure undoes the statements already run in this call
                                // before the message-only exception is thrown.
                                tx.Rollback();
                                throw new Exception(E.Message);

                            }
                            finally
                            {
                                // Runs after Commit or Rollback, so the connection is never closed
                                // while the transaction is still pending.
                                if (connection.State != ConnectionState.Closed)
                                    connection.Close();

                            }
                        }
                    }

                }

            }

        }




    }
}
