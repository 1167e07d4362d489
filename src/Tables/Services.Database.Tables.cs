/*
 * Abstract base holding the connection string and the connection that Service opens.
 */
using System.Data.SqlClient;

namespace dtsvc.Tables
{
    public abstract class Table
    {     
        public abstract string ConnectionString { get; set; }
        public abstract SqlConnection Connection { get; set; }
    }
}
