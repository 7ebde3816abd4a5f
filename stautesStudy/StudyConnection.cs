using System.Data.SqlClient;


namespace stautesStudy
{
    class StudyConnection
    {

        #region  StatusStudy

        string _getStudyConnectionString;
        /// <summary>
        /// Windows authentication against the local SQLEXPRESS instance, catalog Mata1.
        /// </summary>
        public string getStudyConnectionString
        {
            get 
            {
                 _getStudyConnectionString = "Data Source=Localhost\\SQLEXPRESS;Initial Catalog=Mata1;Integrated Security=True";
                 return _getStudyConnectionString;
            }

        }
        string _getStudyConnection;
        /// <summary>
        /// Builds a new, unopened connection on each read. The caller must open it and close it.
        /// </summary>
        public SqlConnection getStudyConnection
        {
            get 
            {
                 _getStudyConnection = "Data Source=Localhost\\SQLEXPRESS;Initial Catalog=Mata1;Integrated Security=True";
                 return new SqlConnection(_getStudyConnection);
            }

        }



        #endregion
    }
}
