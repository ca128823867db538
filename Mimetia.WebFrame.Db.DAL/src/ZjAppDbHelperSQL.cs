/*
 * Runs a stored procedure through the provider factory held by DbHelperSQL. It copies the caller's
 * parameters onto provider parameters, fills every result set into a DataSet and reports the
 * procedure's return code through the ref argument. The connection string is chosen on each call.
 */
using System;
using System.Data;
using System.Data.Common;

namespace Mimetia.WebFrame.Db.DAL
{
    /// <summary>
    /// 存储过程调用，连接串可由调用方按 ConnectName 给出
    /// </summary>
    public abstract class ZjAppDbHelperSQL
    {
        /// <summary>
        /// Copied from DbHelperSQL.connectionString once, when this type is initialized, so later
        /// changes there are not seen here; RunProcedure does not read this field.
        /// </summary>
        public static string connectionString = DbHelperSQL.connectionString;

        /// <summary>
        /// 执行存储过程，参数按名称、值和方向复制为提供程序自己的参数
        /// </summary>
        public static DataSet RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName, ref int returnValue, string connectString)
        {
            using (DbConnection conn = DbHelperSQL.CreateConnection(connectString))
            {
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = storedProcName;
                cmd.CommandType = CommandType.StoredProcedure;
                DbParameter ret = null;
                // Only the name, direction and value are copied, so size, type and precision of
                // input parameters are left to the provider.
                foreach (IDataParameter src in parameters)
                {
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = src.ParameterName;
                    p.Direction = src.Direction;
                    // The return-value slot gets Int32 as its type and no value, and is kept so
                    // its result can be read after execution.
                    if (src.Direction == ParameterDirection.ReturnValue)
                    {
                        p.DbType = DbType.Int32;
                        ret = p;
                    }
                    else
                        p.Value = src.Value ?? DBNull.Value;
                    cmd.Parameters.Add(p);
                }
                DbDataAdapter adapter = DbHelperSQL.Factory.CreateDataAdapter();
                adapter.SelectCommand = cmd;
                DataSet ds = new DataSet();
                // A null tableName keeps the adapter's default table names.
                if (tableName == null)
                    adapter.Fill(ds);
                else
                    adapter.Fill(ds, tableName);
                // Read after Fill has run the command; when there is no ReturnValue parameter, or
                // its value is not an int, the result is 0.
                returnValue = ret != null && ret.Value is int ? (int)ret.Value : 0;
                return ds;
            }
        }
    }
}
