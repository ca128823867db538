/*
 * Runs parameterized SQL through an ADO.NET provider factory picked from configuration, and maps
 * objects to rows by reflection. Each public call opens its own connection from connectionString,
 * builds its command through CreateCommand from name/value pairs, and disposes the connection
 * before returning. GetModel builds on Query and copies the first row into a new object, while
 * Insert and Update turn an object's public property names into SQL text and send it through
 * ExecuteSql.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Reflection;

namespace Mimetia.WebFrame.Db.DAL
{
    /// <summary>
    /// 数据访问基础类：提供程序取自连接串 ConnectionString 的 providerName
    /// （生产为 System.Data.SqlClient，这里为 MySqlConnector）
    /// </summary>
    public abstract class DbHelperSQL
    {
        private const string ConnectName = "ConnectionString";

        /// <summary>
        /// Read once when the class is first used; if no "ConnectionString" entry exists the
        /// indexer yields null and the type initializer throws. The field is public and writable,
        /// so reassigning it redirects every later call, while Factory stays bound to the
        /// configured provider.
        /// </summary>
        public static string connectionString = ConfigurationManager.ConnectionStrings[ConnectName].ConnectionString;

        internal static readonly DbProviderFactory Factory = DbProviderFactories.GetFactory(ConfigurationManager.ConnectionStrings[ConnectName].ProviderName);

        /// <summary>
        /// The connection comes back closed; the caller opens and disposes it.
        /// </summary>
        internal static DbConnection CreateConnection(string connString)
        {
            DbConnection conn = Factory.CreateConnection();
            conn.ConnectionString = connString;
            return conn;
        }

        /// <summary>
        /// 命令参数按 名称, 值, 名称, 值 ... 成对给出
        /// </summary>
        private static DbCommand CreateCommand(DbConnection conn, string sql, object[] nameValues)
        {
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            // Pairs are read two at a time and a trailing unpaired element is ignored, e.g. 5
            // items give pairs (0,1) and (2,3). A name that is not a string throws
            // InvalidCastException.
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = (string)nameValues[i];
                p.Value = nameValues[i + 1] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string sql, params object[] nameValues)
        {
            using (DbConnection conn = CreateConnection(connectionString))
            {
                conn.Open();
                DataSet ds = new DataSet();
                // The first result set becomes a table named "ds", which GetModel reads as
                // Tables[0]; loading completes before the connection is disposed.
                ds.Load(CreateCommand(conn, sql, nameValues).ExecuteReader(), LoadOption.OverwriteChanges, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string sql, params object[] nameValues)
        {
            using (DbConnection conn = CreateConnection(connectionString))
            {
                conn.Open();
                return CreateCommand(conn, sql, nameValues).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public static object GetSingle(string sql, params object[] nameValues)
        {
            using (DbConnection conn = CreateConnection(connectionString))
            {
                conn.Open();
                object obj = CreateCommand(conn, sql, nameValues).ExecuteScalar();
                // ExecuteScalar also gives null when there is no row, so callers see null for both
                // "no row" and "NULL value".
                return obj == DBNull.Value ? null : obj;
            }
        }

        /// <summary>
        /// 查询第一行并按列名填入实体，没有记录时返回null
        /// </summary>
        internal static T GetModel<T>(string sql, params object[] nameValues) where T : class, new()
        {
            DataTable tb = Query(sql, nameValues).Tables[0];
            if (tb.Rows.Count == 0) return null;
            T model = new T();
            foreach (PropertyInfo prop in typeof(T).GetProperties())
            {
                // Only the first row is used; properties with no matching column or a NULL value
                // keep whatever new T() set.
                if (!tb.Columns.Contains(prop.Name) || tb.Rows[0][prop.Name] == DBNull.Value) continue;
                // Convert.ChangeType cannot target Nullable types, so int? is converted as int,
                // e.g. a long 5 becomes int 5.
                Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                prop.SetValue(model, Convert.ChangeType(tb.Rows[0][prop.Name], type), null);
            }
            return model;
        }

        /// <summary>
        /// 按实体属性插入一行，自增列除外
        /// </summary>
        internal static void Insert(string table, object model, string identity)
        {
            List<string> cols = new List<string>();
            List<object> nameValues = new List<object>();
            foreach (PropertyInfo prop in model.GetType().GetProperties())
            {
                if (prop.Name == identity) continue;
                cols.Add(prop.Name);
                nameValues.Add("@" + prop.Name);
                nameValues.Add(prop.GetValue(model, null));
            }
            // Properties Name and Age give "INSERT INTO dbo.T (Name,Age) VALUES (@Name,@Age)".
            ExecuteSql(string.Format("INSERT INTO dbo.{0} ({1}) VALUES (@{2})", table, string.Join(",", cols), string.Join(",@", cols)), nameValues.ToArray());
        }

        /// <summary>
        /// 按主键更新实体的其余属性
        /// </summary>
        internal static void Update(string table, object model, string key)
        {
            List<string> sets = new List<string>();
            List<object> nameValues = new List<object>();
            foreach (PropertyInfo prop in model.GetType().GetProperties())
            {
                // The key gets no SET entry, but its parameter is still added so WHERE can bind
                // it: Id and Name with key Id give "UPDATE dbo.T SET Name=@Name WHERE Id=@Id".
                if (prop.Name != key) sets.Add(prop.Name + "=@" + prop.Name);
                nameValues.Add("@" + prop.Name);
                nameValues.Add(prop.GetValue(model, null));
            }
            ExecuteSql(string.Format("UPDATE dbo.{0} SET {1} WHERE {2}=@{2}", table, string.Join(",", sets), key), nameValues.ToArray());
        }
    }
}
