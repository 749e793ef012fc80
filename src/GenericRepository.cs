/*
 * Static helpers that run stored procedures or raw SQL through Dapper. Each one opens its own
 * connection from ConnectionFactory and disposes it before returning.
 */
using System.Collections.Generic;
using System.Data;
using Dapper;


namespace RalbeRen
{
    public class GenericRepository
    {
        public static void AddBySPWithNoReturn(string procedureName, DynamicParameters param = null)
        {
            using (IDbConnection dbConn = ConnectionFactory.GetConnection())
            {
                dbConn.Execute(procedureName, param, commandType: CommandType.StoredProcedure);
            }
        }

        public static T AddByStoredProc<T>(string procedureName, DynamicParameters param = null)
        {
            using (IDbConnection dbConn = ConnectionFactory.GetConnection())
            {
                // Converts the first column of the first row with Convert.ChangeType. If the
                // procedure returns no rows, the scalar is null. That becomes null for a reference
                // type but throws for a value type such as int.
                return (T)System.Convert.ChangeType(dbConn.ExecuteScalar(procedureName, param, commandType: CommandType.StoredProcedure), typeof(T));
            }
        }
        public static IEnumerable<T> GetAllByStoredProc<T>(string procedureName, DynamicParameters param = null)
        {
            using (IDbConnection dbConn = ConnectionFactory.GetConnection())
            {
                // Buffered is passed as true, so every row is read into a list before the using
                // block closes the connection. An unbuffered result enumerated later would find
                // the connection closed.
                IEnumerable<T> list = SqlMapper.Query<T>(dbConn, procedureName, param, null, true, null, CommandType.StoredProcedure);
                return list;
            }            
        }
        public static dynamic GetCountByStoredProc(string procedureName, DynamicParameters param = null)
        {
            using (IDbConnection dbConn = ConnectionFactory.GetConnection())
            {
                // Returns Dapper's untyped rows, also buffered by default, so the rows stay
                // readable after the connection is disposed.
                return dbConn.Query(procedureName, param, commandType: CommandType.StoredProcedure);
            }
        }
        public static IEnumerable<T> GetAll<T>(string sql)
        {
            using (IDbConnection dbConn = ConnectionFactory.GetConnection())
            {
                IEnumerable<T> list = SqlMapper.Query<T>(dbConn, sql);
                return list;
            }
        }

    }
}
