/*
 * Supplies connections to the local SQLEXPRESS instance's Mata1 catalog with Windows
 * authentication. Each getStudyConnection read returns a new, unopened SqlConnection that the
 * caller opens and closes.
 */
using System.Data.SqlClient;


namespace stautesStudy
{
    class StudyConnection
    {

        #region  StatusStudy

        public string getStudyConnectionString
        {
            get 
            {
                 return "Data Source=Localhost\\SQLEXPRESS;Initial Catalog=Mata1;Integrated Security=True";
            }

        }
        public SqlConnection getStudyConnection
        {
            get 
            {
                 return new SqlConnection(getStudyConnectionString);
            }

        }



        #endregion
    }
}
