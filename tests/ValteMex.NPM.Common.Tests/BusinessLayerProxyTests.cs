/*
 * Tests that the Business Layer proxy finds an engine's server and port through the Orion
 * database's Engines table, caches one channel per engine ID, and passes failures to a handler
 * before rethrowing them. One BusinessLayerFixture opens the service host once for the whole class
 * and offers a single lazily built proxy. Each test's constructor turns the MIB flag off, empties
 * the proxy cache and deletes every engine row, so no test sees another's channels or rows.
 * Dispose then aborts whatever is cached for engines 0 to 2. AddEngine writes rows that point
 * either at the fixture's port or at a port from ClosedPort, and AssertReaches proves a proxy
 * talks to a live service by creating, reading back and deleting a custom poller.
 */
using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.ServiceModel.Security;
using ValteMex.NPM.BusinessLayer;
using ValteMex.Orion.Common;
using ValteMex.Orion.Core.Common.Models;
using Xunit;

namespace ValteMex.NPM.Common.Tests
{
    /// <summary>The Business Layer stand-in, listening on the port of the tests' config while the tests run.</summary>
    public sealed class BusinessLayerFixture : IDisposable
    {
        /// <summary>
        /// Exposed so tests can flip MIBDatabaseAvailable and read pollers on the service directly,
        /// bypassing any proxy.
        /// </summary>
        public readonly NPMBusinessLayerService Service = new NPMBusinessLayerService();
        /// <summary>
        /// Kept as a string because it is used both to build proxies and as the BusinessLayerPort
        /// column of engine rows.
        /// </summary>
        public readonly string Port = ConfigurationManager.AppSettings["NPMBusinessLayerPort"];
        /// <summary>
        /// Last exception the shared Proxy's handler received; since that proxy outlives each test,
        /// tests that check it set it to null first.
        /// </summary>
        public Exception Handled;
        private readonly ServiceHost host;
        private NPMBusinessLayerProxy proxy;

        /// <summary>
        /// One proxy made with host and port, for the tests to share: each open channel holds a session of the
        /// stand-in, and under Mono it serves only a dozen or so at once.
        /// </summary>
        public NPMBusinessLayerProxy Proxy
        {
            // Built on first access and reused for every later test, so only one session is held
            // for it.
            get { return proxy ?? (proxy = new NPMBusinessLayerProxy("localhost", Port, ex => Handled = ex)); }
        }

        public BusinessLayerFixture()
        {
            // The host starts listening before any test of the class runs and is closed once,
            // after the last one.
            host = Service.Open();
        }

        public void Dispose()
        {
            host.Close();
        }
    }

    // The proxy cache and the Orion database are shared: these tests run one after another, in this class only.
    public class BusinessLayerProxyTests : IClassFixture<BusinessLayerFixture>, IDisposable
    {
        private readonly BusinessLayerFixture bl;
        private Exception handled;

        public BusinessLayerProxyTests(BusinessLayerFixture bl)
        {
            this.bl = bl;
            // The fixture's service persists across tests, so the flag that
            // OidCallsAreGatedByTheMIBDatabase sets to true is reset here.
            bl.Service.MIBDatabaseAvailable = false;
            // Without this a test could silently reuse a channel cached by an earlier test and
            // never read its own engine rows.
            NPMBusinessLayerProxyCache.Current.InvalidateCache();
            SqlHelper.ExecuteNonQuery(SqlHelper.GetTextCommand("delete from dbo.Engines"));
        }

        public void Dispose()
        {
            // Abort rather than Close, because Abort does not wait or throw on a faulted channel;
            // this frees the sessions that cached channels hold on the shared service.
            foreach (int engineId in new[] { 0, 1, 2 })
            {
                var channel = (ICommunicationObject)NPMBusinessLayerProxyCache.Current[engineId];
                // The cache indexer returns null for an ID with no open channel, as the asserts
                // below rely on.
                if (channel != null)
                    channel.Abort();
            }
        }

        private void Handler(Exception ex)
        {
            handled = ex;
        }

        /// <summary>
        /// Port is an object so callers can pass the config string or a ClosedPort value unchanged.
        /// </summary>
        private static void AddEngine(int id, string server, string type, object port)
        {
            var command = SqlHelper.GetTextCommand(
                "insert into dbo.Engines (EngineID, ServerName, ServerType, BusinessLayerPort) values (@id, @server, @type, @port)");
            command.Parameters.AddWithValue("@id", id);
            command.Parameters.AddWithValue("@server", server);
            command.Parameters.AddWithValue("@type", type);
            command.Parameters.AddWithValue("@port", port);
            SqlHelper.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Port 0 lets the operating system choose a free port; stopping the listener at once
        /// leaves a port where connections are refused, and the same trick gives a free port for a
        /// second host.
        /// </summary>
        private static string ClosedPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port.ToString();
        }

        private static void AssertReaches(INPMBusinessLayer proxy)
        {
            // A fresh Guid in the name keeps each call's poller distinct; reading the OID back
            // shows the call went through the service and returned.
            Guid id = proxy.CreateCustomPoller(new CustomPoller { UniqueName = "poller-" + Guid.NewGuid(), OID = "1.3.6.1.2.1.1.3" });
            Assert.Equal("1.3.6.1.2.1.1.3", proxy.GetCustomPoller(id).OID);
            // Deleted so the shared service keeps no pollers between tests.
            proxy.DeleteCustomPoller(id);
        }

        [Fact]
        public void CreatesTheProxyOfAnEngineFromTheOrionDatabaseAndCachesItsChannel()
        {
            AddEngine(1, "localhost", "Primary", bl.Port);

            // The default overload caches the channel it opens under the engine ID, which the next
            // assert checks.
            AssertReaches(NPMBusinessLayerProxy.CreateNPMBusinessLayerProxy(Handler, 1));
            Assert.NotNull(NPMBusinessLayerProxyCache.Current[1]);

            // the second proxy takes the cached channel: the database is not read again
            SqlHelper.ExecuteNonQuery(SqlHelper.GetTextCommand("delete from dbo.Engines"));
            // The false argument stops the fallback to other engines, as the third test shows, and
            // the engine row is gone, so this can only succeed through the channel cached above.
            AssertReaches(NPMBusinessLayerProxy.CreateNPMBusinessLayerProxy(Handler, 1, false));
        }

        [Fact]
        public void AnEnginesActiveHotStandbyServerIsReadBeforeTheEngineItself()
        {
            // Engine 1 itself is unreachable; engine 2 names orion-main in its server type, is
            // marked Active and points at the live port; engine 3 names another server and is
            // unreachable.
            AddEngine(1, "orion-main", "Primary", ClosedPort());
            AddEngine(2, "localhost", "Hot-Standby orion-main Active", bl.Port);
            AddEngine(3, "localhost", "Hot-Standby orion-other Active", ClosedPort());

            // With fallback off, success proves the proxy took the Active hot-standby whose server
            // type names engine 1's server, and ignored engine 3.
            AssertReaches(NPMBusinessLayerProxy.CreateNPMBusinessLayerProxy(Handler, 1, false));
        }

        [Fact]
        public void AnEngineThatCannotBeReachedFallsBackToThePrimaryEngines()
        {
            AddEngine(1, "localhost", "Primary", bl.Port);
            AddEngine(2, "localhost", "Additional", ClosedPort());

            // Engine 2's port refuses connections, so with fallback off creation throws and
            // nothing is cached for that ID.
            Assert.ThrowsAny<Exception>(() => NPMBusinessLayerProxy.CreateNPMBusinessLayerProxy(Handler, 2, false));
            Assert.Null(NPMBusinessLayerProxyCache.Current[2]);

            // The default form falls back to primary engine 1, and the channel it uses is kept as
            // DefaultChannel rather than under ID 2.
            AssertReaches(NPMBusinessLayerProxy.CreateNPMBusinessLayerProxy(Handler, 2));
            Assert.NotNull(NPMBusinessLayerProxyCache.Current.DefaultChannel);
        }

        [Fact]
        public void ThePrimaryEngineOnThisMachineIsTriedFirst()
        {
            // A second service on a free port is registered as a Primary engine on localhost,
            // while engine 2 is a Primary on this machine's name pointing at the fixture.
            var other = new NPMBusinessLayerService();
            string otherPort = ClosedPort();
            var otherHost = new ServiceHost(other);
            otherHost.AddServiceEndpoint(typeof(INPMBusinessLayerService), new NetTcpBinding(SecurityMode.None),
                "net.tcp://localhost:" + otherPort + "/orion/npm/businesslayer");
            otherHost.Open();
            try
            {
                AddEngine(1, "localhost", "Primary", otherPort);
                AddEngine(2, Environment.MachineName, "Primary", bl.Port);

                var proxy = NPMBusinessLayerProxy.CreateNPMBusinessLayerProxy(Handler);
                Guid id = proxy.CreateCustomPoller(new CustomPoller { UniqueName = "poller-" + Guid.NewGuid() });

                // The poller landed on the fixture's service and none on the other, so the Primary
                // whose ServerName equals Environment.MachineName was chosen.
                Assert.Empty(other.GetAllCustomPollers());
                Assert.NotNull(bl.Service.GetCustomPoller(id));
                proxy.DeleteCustomPoller(id);
            }
            finally
            {
                // Closed in finally so a failed assert does not leave the second host listening
                // for later tests.
                otherHost.Close();
            }
        }

        [Fact]
        public void ConnectsToAHostAndPortWithAGivenBinding()
        {
            var proxy = new NPMBusinessLayerProxy("localhost", bl.Port, Handler, new NetTcpBinding(SecurityMode.None));
            AssertReaches(proxy);

            // An empty port is rejected with ArgumentException, and a null handler with
            // ArgumentNullException.
            Assert.Throws<ArgumentException>(() => new NPMBusinessLayerProxy("localhost", "", Handler));
            Assert.Throws<ArgumentNullException>(() => new NPMBusinessLayerProxy("localhost", bl.Port, null));
        }

        [Fact]
        public void AFailingCallReachesTheHandlerAndIsRethrown()
        {
            bl.Handled = null;

            // Deleting a poller that does not exist makes the service return a SOAP fault; the
            // shared proxy passes it to its handler first.
            var ex = Assert.ThrowsAny<FaultException>(() => bl.Proxy.DeleteCustomPoller(Guid.NewGuid()));

            // The handler receives the very instance that is rethrown, not a wrapper.
            Assert.Same(ex, bl.Handled);

            // A proxy built over a channel object rather than host and port; this channel throws
            // without touching the network, so non-fault exceptions are tested too.
            var failing = new NPMBusinessLayerProxy((INPMBusinessLayer)new FailingChannel(new TimeoutException()).GetTransparentProxy(), Handler);
            Assert.Throws<TimeoutException>(() => failing.GetCurrentCustomPollersAssigned(5, 7));
            // The rethrown exception keeps its type, and the handler saw the same type.
            Assert.IsType<TimeoutException>(handled);
        }

        /// <summary>A Business Layer channel whose every call fails with the given exception.</summary>
        private class FailingChannel : RealProxy
        {
            /// <summary>
            /// Each call on the transparent proxy is answered with a ReturnMessage carrying this
            /// exception, which the remoting layer throws at the caller.
            /// </summary>
            private readonly Exception exception;

            public FailingChannel(Exception exception) : base(typeof(INPMBusinessLayer))
            {
                this.exception = exception;
            }

            public override IMessage Invoke(IMessage msg)
            {
                return new ReturnMessage(exception, (IMethodCallMessage)msg);
            }
        }

        [Fact]
        public void AMessageSecurityFailureClearsTheCache()
        {
            // Opens and caches a real channel for engine 1 so the test can see whether a failure
            // on an unrelated proxy removes it.
            AddEngine(1, "localhost", "Primary", bl.Port);
            NPMBusinessLayerProxy.CreateNPMBusinessLayerProxy(Handler, 1);
            var opened = (ICommunicationObject)NPMBusinessLayerProxyCache.Current[1];
            var channel = (INPMBusinessLayer)new FailingChannel(new MessageSecurityException("security token expired")).GetTransparentProxy();
            var proxy = new NPMBusinessLayerProxy(channel, Handler);

            Assert.Throws<MessageSecurityException>(() => proxy.GetAllCustomPollers());

            Assert.IsType<MessageSecurityException>(handled);
            // A MessageSecurityException on any proxy empties cache entries beyond its own
            // channel.
            Assert.Null(NPMBusinessLayerProxyCache.Current[1]);
            // Once removed from the cache, the channel is no longer found by Dispose, so it is
            // aborted here.
            opened.Abort();
        }

        [Fact]
        public void OidCallsAreGatedByTheMIBDatabase()
        {
            // Uses the shared proxy; Handled is cleared after it is fetched so only the OID calls
            // below can set it.
            NPMBusinessLayerProxy proxy = bl.Proxy;
            bl.Handled = null;

            Assert.False(proxy.IsMIBDatabaseAvailable());
            // While the service reports no MIB database, OID lookups return null instead of
            // failing, and nothing reaches the handler.
            Assert.Null(proxy.GetOid("1.3.6.1.2.1.1.1"));
            Assert.Null(proxy.GetChildOids("1.3.6.1.2.1.1"));
            Assert.Null(bl.Handled);

            bl.Service.MIBDatabaseAvailable = true;
            // The next call sees the change made on the service, so availability is not remembered
            // by the proxy.
            Assert.True(proxy.IsMIBDatabaseAvailable());
        }

        [Fact]
        public void TheCacheDropsAClosedChannel()
        {
            AddEngine(1, "localhost", "Primary", bl.Port);
            NPMBusinessLayerProxy.CreateNPMBusinessLayerProxy(Handler, 1);
            var channel = (ICommunicationObject)NPMBusinessLayerProxyCache.Current[1];

            // Aborting the channel directly, not through the cache, is enough for the cache to
            // stop returning it.
            channel.Abort();

            Assert.Null(NPMBusinessLayerProxyCache.Current[1]);
        }
    }
}
