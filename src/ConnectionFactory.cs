/*
 * Hands out a new, already open SQL Server connection on each call, built from the ConnString app
 * setting. The caller owns that connection and must dispose it.
 */
using System.Data;
using System.Data.SqlClient;
using log4net;
using System.Configuration;

namespace RalbeRen
{
    public class ConnectionFactory
    {
        private ILog log = log4net.LogManager.GetLogger(typeof(ConnectionFactory));
        /// <summary>
        /// This is read once, when the type initializes. If the setting is absent, ToString is
        /// called on null and throws there, and the class cannot be used after that.
        /// </summary>
        private static string connectionStrings = ConfigurationManager.AppSettings["ConnString"].ToString();





        public static IDbConnection GetConnection()
        {
            try
            {
                IDbConnection dbConn = new SqlConnection(connectionStrings);
                if (dbConn.State == ConnectionState.Closed)
                    dbConn.Open();
                return dbConn;
           }
            catch (System.Exception)
            {
                throw;
            }
        }
    }

}
