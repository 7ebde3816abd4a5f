using System.Data.SqlClient;
using stautesStudy;

namespace MSD
{
    /// <summary>
    /// The connection to the Mata1 catalog under the names the forms use.
    /// </summary>
    class MessageConnection : StudyConnection
    {
        public SqlConnection mc
        {
            get { return getStudyConnection; }
        }

        /// <summary>
        /// A new, unopened connection on each read.
        /// </summary>
        public SqlConnection ConnectionData
        {
            get { return getStudyConnection; }
        }

        public string SimpleConnectionString
        {
            get { return getStudyConnectionString; }
        }
    }
}
