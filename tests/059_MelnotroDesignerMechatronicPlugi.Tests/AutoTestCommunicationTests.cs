/*
 * Tests the automated-test pipe end to end in one process. The test sets the auto-test environment
 * variable, opens the server side, waits for its pipe, then gets a client from AsClient and waits
 * until both sides report the connection. A PING with one argument is sent, and the server's
 * OnRemoteMessage handler records the message id and signals the test. The finally block restores
 * the variable and drops both ends even when an assertion fails.
 */
using System;
using System.Threading;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Plugin.Common.AutoTest;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Tests
{
    /// <summary>
    /// The automated-test pipe between the add-in (server) and a test client.
    /// </summary>
    public class AutoTestCommunicationTests
    {
        /// <summary>
        /// Polls every 20 ms until the condition holds, returning true at once if it already does;
        /// once the deadline has passed, the next false check returns false.
        /// </summary>
        internal static bool WaitUntil(Func<bool> condition, int milliseconds)
        {
            var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }

        [Fact]
        public void A_client_connecting_to_the_auto_test_server_gets_its_message_through()
        {
            var old = Environment.GetEnvironmentVariable("MELNOTRO_AUTO_TEST");
            AutoTestCommunication server = null;
            IAutoTestClient client = null;
            try
            {
                // Set before the server is constructed.
                Environment.SetEnvironmentVariable("MELNOTRO_AUTO_TEST", "MCAD-194");
                server = new AutoTestCommunication(true);
                var received = new ManualResetEventSlim();
                string message = null;
                // The id is stored before the event is set, so once Wait returns the test sees it.
                server.OnRemoteMessage += (s, e) => { message = e.Id; received.Set(); };
                Assert.True(WaitUntil(() => server.IsOpen, 5000), "server pipe not open");

                client = server.AsClient();
                // client.Connected is passed as a method group to serve as the polled condition.
                Assert.True(WaitUntil(client.Connected, 10000), "client not connected");
                Assert.True(WaitUntil(server.Connected, 5000), "server did not accept the client");

                client.SendMessage("PING", new[] { "a" });
                Assert.True(received.Wait(5000), "server got no message");
                Assert.Equal("PING", message);
            }
            finally
            {
                // Restoring a variable that was unset passes null, which removes it again.
                Environment.SetEnvironmentVariable("MELNOTRO_AUTO_TEST", old);
                client?.Drop();
                server?.Drop();
            }
        }
    }
}
