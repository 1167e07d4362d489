/*
 * Opens a SQL connection for a Table on a background thread, then runs the caller's completion
 * callback.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;

using dtsvc.Tables;

namespace dtsvc
{
    public class Service
    {
        public static void CreateSqlConnection(Table table, RunWorkerCompletedEventHandler WorkerCompletedCallBack,bool Visible = true)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += Worker_DoWork;
            worker.RunWorkerCompleted += WorkerCompletedCallBack;
            // The table arrives as e.Argument in Worker_DoWork, and the callback fires after
            // DoWork returns.
            worker.RunWorkerAsync(table);
        }

        private static void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            
            Table table = e.Argument as Table;

            // The new connection is stored on the table but disposed when the using block ends,
            // before the callback runs.
            using (table.Connection = new SqlConnection(table.ConnectionString))
            {
                try
                {
                    table.Connection.Open();
                }
                catch (InvalidOperationException)
                {
                    // Open failures are caught here, so the callback sees no error.
                    return;
                }
                catch (SqlException)
                {
                    return;
                }
            }
        }

    }
}
