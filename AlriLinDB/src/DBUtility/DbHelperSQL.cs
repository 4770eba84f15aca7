/*
 * Runs plain-text SQL against SQL Server through static helpers. Each call opens a fresh
 * connection from the shared connectionString and closes it when its using block ends. Both
 * parameterless overloads delegate to the parameterised ones, which go through PrepareCommand to
 * open the connection and attach the parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
	/// <summary>
	/// 数据访问抽象基础类：执行 SQL 语句，返回 DataSet 或受影响的行数。
	/// </summary>
	public abstract class DbHelperSQL
	{
		//数据库连接字符串(web.config来配置)，可以动态更改connectionString
		public static string connectionString = PubConstant.ConnectionString;

		public DbHelperSQL()
		{
		}

		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		public static int ExecuteSql(string SQLString)
		{
			return ExecuteSql(SQLString, new SqlParameter[0]);
		}

		/// <summary>
		/// 执行带参数的SQL语句，返回影响的记录数
		/// </summary>
		public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				using (SqlCommand cmd = new SqlCommand())
				{
					PrepareCommand(cmd, connection, SQLString, cmdParms);
					int rows = cmd.ExecuteNonQuery();
					// Clearing detaches the caller's SqlParameter objects so they can be added to
					// another command, because a parameter held by one collection cannot join a
					// second.
					cmd.Parameters.Clear();
					return rows;
				}
			}
		}

		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		public static DataSet Query(string SQLString)
		{
			return Query(SQLString, new SqlParameter[0]);
		}

		/// <summary>
		/// 执行带参数的查询语句，返回DataSet
		/// </summary>
		public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand(cmd, connection, SQLString, cmdParms);
				using (SqlDataAdapter da = new SqlDataAdapter(cmd))
				{
					DataSet ds = new DataSet();
					// Results land in a table named "ds", so callers can read either ds.Tables[0]
					// or ds.Tables["ds"].
					da.Fill(ds, "ds");
					cmd.Parameters.Clear();
					return ds;
				}
			}
		}

		private static void PrepareCommand(SqlCommand cmd, SqlConnection conn, string cmdText, SqlParameter[] cmdParms)
		{
			if (conn.State != ConnectionState.Open)
				conn.Open();
			cmd.Connection = conn;
			cmd.CommandText = cmdText;
			cmd.CommandType = CommandType.Text;
			foreach (SqlParameter parameter in cmdParms)
			{
				cmd.Parameters.Add(parameter);
			}
		}
	}
}
