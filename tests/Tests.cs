/*
 * The test class is itself the Table handed to Service.CreateSqlConnection, and its Connection
 * setter records every StateChange into a list that the tests check. Connect sets the connection
 * string, then waits up to thirty seconds for the callback and returns the error it reported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using Xunit;

using dtsvc.Tables;

namespace dtsvc.Tests
{
    public class Tests : Table
    {
        /// <summary>
        /// States are kept in the order StateChange fires. xUnit makes a new instance for each
        /// test, so every test starts with an empty list.
        /// </summary>
        List<ConnectionState> states = new List<ConnectionState>();
        public override string ConnectionString { get; set; }
        public override SqlConnection Connection
        {
            get;
            set
            {
                field = value;
                value.StateChange += (sender, e) => states.Add(e.CurrentState);
            }
        }

        Exception Connect(string connectionString)
        {
            ConnectionString = connectionString;
            ManualResetEvent done = new ManualResetEvent(false);
            // The callback lambda writes this, and it stays null when the callback reports no
            // error.
            Exception error = null;
            Service.CreateSqlConnection(this, (sender, e) => { error = e.Error; done.Set(); });
            Assert.True(done.WaitOne(30000));
            return error;
        }

        [Fact]
        public void CreateSqlConnectionOpensThenClosesAgainstTheStandIn()
        {
            Assert.Null(Connect("Server=localhost;User ID=sa;Password=x"));
            Assert.Equal(new[] { ConnectionState.Open, ConnectionState.Closed }, states);
        }

        [Theory]
        [InlineData("")]
        [InlineData("Server=localhost,1;Connect Timeout=1")]
        public void CreateSqlConnectionCallsBackWithoutErrorWhenOpenFails(string connectionString)
        {
            Assert.Null(Connect(connectionString));
            Assert.Empty(states);
        }

        [Fact]
        public void GetRandomsReturnsCountNumbersInRange()
        {
            int[] numbers = RNG.GetRandoms(1000, 5, 8);
            Assert.Equal(1000, numbers.Length);
            // The upper bound is expected to be exclusive, so a range of 5 to 8 gives only 5, 6 or
            // 7.
            Assert.All(numbers, n => Assert.InRange(n, 5, 7));
        }
    }
}
