/*
 * Opens a connection through the library using the connection string given as the first argument,
 * waits for the callback, then prints five random numbers; the table prints each connection state
 * change.
 */
#:project ../src/dtsvc.csproj
using System;
using System.Data.SqlClient;
using System.Threading;

using dtsvc;
using dtsvc.Tables;

ManualResetEvent done = new ManualResetEvent(false);
Service.CreateSqlConnection(new ExampleTable { ConnectionString = args[0] }, (sender, e) => done.Set());
// Blocks with no timeout until the callback fires.
done.WaitOne();
Console.WriteLine(string.Join(" ", RNG.GetRandoms(5, 1, 100)));

class ExampleTable : Table
{
    public override string ConnectionString { get; set; }
    public override SqlConnection Connection
    {
        get;
        set
        {
            field = value;
            value.StateChange += (sender, e) => Console.WriteLine(e.CurrentState);
        }
    }
}
