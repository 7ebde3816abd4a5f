using System;
using System.Data;
using System.Data.SqlClient;

namespace DbRun
{
    /// <summary>
    /// Runs commands on the Mata catalog of the given server with Windows authentication. Errors
    /// are not caught here: they reach the caller.
    /// </summary>
    public class MyDbRun
    {
        string serverIP;
        string handle;
        public DataView DvRun;

        public MyDbRun(string serverIP, string handle)
        {
            this.serverIP = serverIP;
            this.handle = handle;
        }

        string ConnectionString(string catalog)
        {
            return "Data Source=" + serverIP + ";Initial Catalog=" + catalog + ";Integrated Security=True";
        }

        /// <summary>
        /// Fills a new table from the command; DvRun is its view.
        /// </summary>
        public void ExecSelectCommand(SqlCommand cmd)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString("Mata")))
            {
                cmd.Connection = con;
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                DvRun = dt.DefaultView;
            }
        }

        public void ExecCommand(SqlCommand cmd)
        {
            Exec(cmd, "Mata");
        }

        public void ExecCommandMaster(SqlCommand cmd)
        {
            Exec(cmd, "master");
        }

        void Exec(SqlCommand cmd, string catalog)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString(catalog)))
            {
                cmd.Connection = con;
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The first column of the first row of the query as an int; no row gives 0.
        /// </summary>
        public int ExecScalar(SqlCommand cmd, string query)
        {
            using (SqlConnection con = new SqlConnection(ConnectionString("Mata")))
            {
                cmd.Connection = con;
                cmd.CommandText = query;
                con.Open();
                object value = cmd.ExecuteScalar();
                return value == null || value is DBNull ? 0 : Convert.ToInt32(value);
            }
        }
    }
}
