/*
 * Opens MySQL connections from the "POS" connection string, then runs SQL text on them, filling a
 * DataTable or returning the affected row count.
 */
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace POSMySQL.POSControl
{
    public class CDBUtil
    {
        public MySqlConnection EstablishConnection()
        {
            MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["POS"].ConnectionString);
            // Returned already open; the caller owns it and must close it.
            conn.Open();
            return conn;
        }

        public DataTable List(string sql, MySqlConnection conn)
        {
            DataTable dtb = new DataTable();
            new MySqlDataAdapter(sql, conn).Fill(dtb);
            return dtb;
        }

        public int Execute(string sql, MySqlConnection conn)
        {
            return new MySqlCommand(sql, conn).ExecuteNonQuery();
        }
    }
}
